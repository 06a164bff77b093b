/*
 * Runs the iqc_rcc_2 stored procedure for the shared GridView_btn1 control. Page_Load sets the
 * menu and an initial vendor sort on first load only. On every request it sets the iqc_rcc_field
 * setting, the download name, the getDT handler and a two-item remark. getDataTable sends trimmed
 * vendor, manufacturer, vendor part number, plyup and location filters with the isExact flag and
 * returns the rows.
 */
using System;
using System.Configuration;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Data.SqlClient;

public partial class iqc_rcc : System.Web.UI.Page
{
    private DataTable getDataTable()
    {
        DataTable tmpDT = new DataTable();

        using (SqlDB db = new SqlDB(System.Configuration.ConfigurationManager.ConnectionStrings["AISConn"].ToString()))
        {
            SqlCommand _command = new SqlCommand();
            _command.CommandText = "iqc_rcc_2";
            _command.CommandType = CommandType.StoredProcedure;

            _command.Parameters.AddWithValue("@vendor", vendor.Text.Trim());
            _command.Parameters.AddWithValue("@manufacturer", manufacturer.Text.Trim());
            _command.Parameters.AddWithValue("@vendorPN", vendor_part_number.Text.Trim());
            // Like the other filters, plyup is trimmed and sent as a string, so a blank box sends
            // an empty string.
            _command.Parameters.AddWithValue("@plyup", plyup.Text.Trim());
            _command.Parameters.AddWithValue("@location", location.Text.Trim());
            _command.Parameters.AddWithValue("@isExact", GridView_btn1.isExact());
            tmpDT = db.getDataTableWithCmd(ref _command);
            _command.Dispose();
        }

        return tmpDT;
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!Page.IsPostBack) 
        {
            menu1.setMenu("iqc");
            // This sort is requested only on the first load; postbacks skip it.
            GridView_btn1.Sorting("vendor", true);
        }
        GridView_btn1.config = System.Configuration.ConfigurationSettings.AppSettings["iqc_rcc_field"].ToString();
        GridView_btn1.downloadfile = "iqc_rcc.xls";
        GridView_btn1.getDT += new GridView_btn.getParentDT(getDataTable);
        // The remark is replaced on every request with two raw HTML list items.
        GridView_btn1.resetRemark("<li>\"**\" means supplier didn’t provide this data for the item</li><li>The items of CF Area Weight, CF Tensile Strength, CF Elongation, VC (Volatile Content), CF Peel Strength are not inspection items of IQC and their data are only for reference.</li>");
    }
}
