/*
 * Serves a filtered query page backed by the databank_rcc_2 stored procedure, wired to
 * GridView_btn like the AIS pages. On every request Page_Load sets the column setting, the export
 * file name, the remark text and the getDT handler. getDataTable sends six trimmed text filters
 * plus the grid's isExact() result and returns the rows.
 */
using System;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

public class databank_rcc : System.Web.UI.Page
{
    protected HtmlForm form1;
    protected ScriptManager ScriptManager1;
    protected menu menu1;
    protected TextBox vendor;
    protected TextBox manufacturer;
    protected TextBox vendor_part_number;
    protected TextBox plyup;
    protected TextBox halogen_free;
    protected TextBox location;
    protected GridView_btn GridView_btn1;

    protected void Page_Load(object sender, EventArgs e)
    {
        // The databank menu section and the Sorting("vendor", true) call run only on the first
        // request; postbacks skip both.
        if (!IsPostBack)
        {
            menu1.setMenu("databank");
            GridView_btn1.Sorting("vendor", true);
        }
        GridView_btn1.config = ConfigurationSettings.AppSettings["databank_rcc_field"].ToString();
        GridView_btn1.downloadfile = "databank_rcc.xls";
        GridView_btn1.getDT += new GridView_btn.getParentDT(getDataTable);
        // Passed as raw HTML list markup on every request, alongside the handler subscription
        // above.
        GridView_btn1.resetRemark("<li>\"**\" means supplier didn’t provide this data for the item</li>");
    }

    private DataTable getDataTable()
    {
        DataTable dt = new DataTable();
        using (SqlDB objSqlDB = new SqlDB(ConfigurationManager.ConnectionStrings["AISConn"].ToString()))
        {
            SqlCommand cmd = new SqlCommand();
            cmd.CommandText = "databank_rcc_2";
            cmd.CommandType = CommandType.StoredProcedure;
            // Parameters here use full-word names rather than the four-letter names of the AIS
            // pages; a blank box sends ''.
            cmd.Parameters.AddWithValue("@vendor", vendor.Text.Trim());
            cmd.Parameters.AddWithValue("@manufacturer", manufacturer.Text.Trim());
            cmd.Parameters.AddWithValue("@vendorPN", vendor_part_number.Text.Trim());
            cmd.Parameters.AddWithValue("@plyup", plyup.Text.Trim());
            cmd.Parameters.AddWithValue("@hf", halogen_free.Text.Trim());
            cmd.Parameters.AddWithValue("@location", location.Text.Trim());
            cmd.Parameters.AddWithValue("@isExact", GridView_btn1.isExact());
            dt = objSqlDB.getDataTableWithCmd(ref cmd);
            cmd.Dispose();
        }
        return dt;
    }
}
