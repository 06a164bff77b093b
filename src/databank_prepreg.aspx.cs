/*
 * Prepreg search page. getDataTable passes the trimmed filter boxes and the grid's exact-match
 * choice to a stored procedure. Page_Load wires that method to the GridView_btn control as its
 * getDT source, with results starting sorted by vendor ascending.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data;
using System.Data.SqlClient;
using System.Configuration;

public partial class databank_prepreg : System.Web.UI.Page
{
    private DataTable getDataTable()
    {
        DataTable dt = new DataTable();
        using (SqlDB sdb = new SqlDB(ConfigurationManager.ConnectionStrings["AISConn"].ToString()))
        {
            SqlCommand mCmd = new SqlCommand();
            // Blank boxes are passed as empty strings rather than omitted.
            mCmd.CommandText = "databank_prepreg_2"; //指定该SQLCommand对象是一个存储过程
            mCmd.CommandType = CommandType.StoredProcedure;
            mCmd.Parameters.AddWithValue("@vendor", vendor.Text.Trim());
            mCmd.Parameters.AddWithValue("@manufacturer", manufacturer.Text.Trim());
            mCmd.Parameters.AddWithValue("@vendorPN", vendor_part_number.Text.Trim());
            mCmd.Parameters.AddWithValue("@rc", rc.Text.Trim());
            mCmd.Parameters.AddWithValue("@type", type.Text.Trim());
            mCmd.Parameters.AddWithValue("@hf", halogen_free.Text.Trim());
            mCmd.Parameters.AddWithValue("@location", location.Text.Trim());
            mCmd.Parameters.AddWithValue("@isExact", GridView_btn1.isExact());
            dt = sdb.getDataTableWithCmd(ref mCmd);
            mCmd.Dispose();
        }
        return dt;
    }
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            menu1.setMenu("databank");
            GridView_btn1.Sorting("vendor", true);
        }
        // These are set on every request, before the control's own Load, because the control keeps
        // none of them between postbacks. A missing app setting makes ToString throw.
        GridView_btn1.config = System.Configuration.ConfigurationSettings.AppSettings["databank_prepreg_field"].ToString();
        GridView_btn1.downloadfile = "databank_prepreg.xls";
        GridView_btn1.getDT += getDataTable;
        GridView_btn1.resetRemark("<li>\"**\" means supplier didn’t provide this data for the item</li>");
    }
}
