/*
 * Prepreg search page with the same flow as databank_prepreg but no halogen-free filter.
 * getDataTable sends the trimmed boxes and the exact-match choice to its stored procedure, and
 * Page_Load makes it the grid control's data source.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data;
using System.Data.SqlClient;
using System.Configuration;

public partial class iqc_prepreg : System.Web.UI.Page
{
    private DataTable getDataTable()
    {
        DataTable dt = new DataTable();
        using (SqlDB sdb = new SqlDB(ConfigurationManager.ConnectionStrings["AISConn"].ToString()))
        {
            SqlCommand mCmd = new SqlCommand();
            mCmd.CommandText = "iqc_prepreg_2"; //指定该SQLCommand对象是一个存储过程
            mCmd.CommandType = CommandType.StoredProcedure;
            mCmd.Parameters.AddWithValue("@vendor", vendor.Text.Trim());
            mCmd.Parameters.AddWithValue("@manufacturer", manufacturer.Text.Trim());
            mCmd.Parameters.AddWithValue("@vendorPN", vendor_part_number.Text.Trim());
            mCmd.Parameters.AddWithValue("@rc", rc.Text.Trim());
            mCmd.Parameters.AddWithValue("@type", type.Text.Trim());
            mCmd.Parameters.AddWithValue("@location", location.Text.Trim());
            // The exact-match flag is read from the grid control's check box when the query runs,
            // so it follows the current postback.
            mCmd.Parameters.AddWithValue("@isExact", GridView_btn1.isExact());
            dt = sdb.getDataTableWithCmd(ref mCmd);
            mCmd.Dispose();
        }
        return dt;
    }
    protected void Page_Load(object sender, EventArgs e)
    {
        if(!IsPostBack)
        {
            menu1.setMenu("iqc");
            // Sorting is set before the control's Load binds the first page, so results open
            // sorted by vendor ascending.
            GridView_btn1.Sorting("vendor", true);
        }
        GridView_btn1.config = System.Configuration.ConfigurationSettings.AppSettings["iqc_prepreg_field"].ToString();
        GridView_btn1.downloadfile = "iqc_prepreg.xls";
        GridView_btn1.getDT += getDataTable;
        GridView_btn1.resetRemark("<li>\"**\" means supplier didn’t provide this data for the item</li>");
    }
}
