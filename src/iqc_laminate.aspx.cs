/*
 * Serves the incoming-inspection laminate lookup. The grid calls getDataTable through getDT, and
 * getDataTable runs iqc_ccl_2 with four trimmed text filters and the grid's isExact flag. On the
 * first load the page also sets the "iqc" menu and asks the grid to sort by vendor. On every
 * request it applies the iqc_ccl_field columns, the download name and the remark text.
 */
using System;
using System.Data;
using System.Configuration;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;


public class iqc_laminate : System.Web.UI.Page
{
    protected HtmlForm form1;
    protected ScriptManager ScriptManager1;
    protected menu menu1;
    protected TextBox vendor;
    protected TextBox manufacturer;
    protected TextBox copperTreatment;
    protected TextBox location;
    protected GridView_btn GridView_btn1;

    /// <summary>
    /// Unlike the AIS pages, this sends no check-box values, and its parameter names are spelled
    /// out in full. A blank box still goes as "".
    /// </summary>
    private DataTable getDataTable()
    {
        DataTable dt = new DataTable();
        using (SqlDB sqldb = new SqlDB(ConfigurationManager.ConnectionStrings["AISConn"].ToString()))
        {
            SqlCommand cmd = new SqlCommand();
            cmd.CommandText = "iqc_ccl_2";
            cmd.CommandType = CommandType.StoredProcedure;

            cmd.Parameters.AddWithValue("@vendor", vendor.Text.Trim());
            cmd.Parameters.AddWithValue("@manufacturer", manufacturer.Text.Trim());
            cmd.Parameters.AddWithValue("@copperTreatment", copperTreatment.Text.Trim());
            cmd.Parameters.AddWithValue("@location", location.Text.Trim());
            cmd.Parameters.AddWithValue("@isExact", GridView_btn1.isExact());
            dt = sqldb.getDataTableWithCmd(ref cmd);
            cmd.Dispose();
        }
        return dt;
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            menu1.setMenu("iqc");
            // This is called only on the first load, so a postback does not ask for the vendor
            // sort again.
            GridView_btn1.Sorting("vendor",true);        
        }
        GridView_btn1.config = ConfigurationSettings.AppSettings["iqc_ccl_field"].ToString();        
        GridView_btn1.downloadfile = "iqc_laminate.xls";
        GridView_btn1.getDT += new GridView_btn.getParentDT(getDataTable);
        // The remark HTML is passed with resetRemark on every request, whereas laminate and
        // prepreg call addRemark only on the first load.
        GridView_btn1.resetRemark("<li>\"**\" means supplier didn’t provide this data for the item</li>");
    }

}
