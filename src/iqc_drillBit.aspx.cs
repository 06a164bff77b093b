/*
 * Runs the iqc_drillBit_2 stored procedure for the shared GridView_btn1 control. Page_Load sets
 * the menu and an initial vendor sort on first load only. On every request it sets the
 * iqc_drillBit_field setting, the download name, the getDT handler and the remark text.
 * getDataTable passes trimmed vendor, manufacturer, vendor part number, diameter and location
 * filters plus the isExact flag, with no option checkboxes, and returns the rows.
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

public partial class iqc_drillBit : System.Web.UI.Page
{
    private DataTable getDataTable()
    {
        DataTable tmpDT = new DataTable();

        using (SqlDB db = new SqlDB(System.Configuration.ConfigurationManager.ConnectionStrings["AISConn"].ToString()))
        {
            SqlCommand _command = new SqlCommand();
            _command.CommandText = "iqc_drillBit_2";
            _command.CommandType = CommandType.StoredProcedure;

            _command.Parameters.AddWithValue("@vendor", vendor.Text.Trim());
            _command.Parameters.AddWithValue("@manufacturer", manufacturer.Text.Trim());
            _command.Parameters.AddWithValue("@vendorPN", vendor_part_number.Text.Trim());
            // Diameter is sent as the trimmed text, not parsed as a number, so "0.3 " is sent as
            // "0.3".
            _command.Parameters.AddWithValue("@diameter", diameter.Text.Trim());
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
            // The vendor sort is requested only on the first load and is not repeated on
            // postbacks.
            GridView_btn1.Sorting("vendor", true);
        }
        GridView_btn1.config = System.Configuration.ConfigurationSettings.AppSettings["iqc_drillBit_field"].ToString();
        GridView_btn1.downloadfile = "iqc_drillBit.xls";
        GridView_btn1.getDT += new GridView_btn.getParentDT(getDataTable);
        // The remark is reset on every request, postbacks included, with a single HTML list item.
        GridView_btn1.resetRemark("<li>\"**\" means supplier didn’t provide this data for the item</li>");
    }
}
