/*
 * Runs the AIS_rcc_3 stored procedure for this page's GridView_btn1 control. Page_Load sets the
 * menu and adds a remark on first load only. On every request it sets the rcc_field setting, the
 * rcc.xls download name and getDataTable as the getDT handler. getDataTable sends trimmed filters,
 * including length, width, halogen-free and plyup, the five option checkboxes as "Y" or empty, and
 * the isExact flag, then returns the rows.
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

public partial class rcc : System.Web.UI.Page
{
    private DataTable getDataTable()
    {
        DataTable tmpDT = new DataTable();

        using (SqlDB db = new SqlDB(System.Configuration.ConfigurationManager.ConnectionStrings["AISConn"].ToString()))
        {
            SqlCommand _command = new SqlCommand();
            _command.CommandText = "AIS_rcc_3";
            _command.CommandType = CommandType.StoredProcedure;
            // All text filters are trimmed strings typed as NVarChar by AddWithValue. Length and
            // width are not parsed, so "250 " is sent as "250".
            _command.Parameters.AddWithValue("@item", part_number.Text.Trim());
            _command.Parameters.AddWithValue("@vdor", vendor.Text.Trim());
            _command.Parameters.AddWithValue("@vdpn", vendor_part_number.Text.Trim());
            _command.Parameters.AddWithValue("@dlen", length.Text.Trim());
            _command.Parameters.AddWithValue("@dwid", width.Text.Trim());
            _command.Parameters.AddWithValue("@hal3", halogenFree.Text.Trim());
            _command.Parameters.AddWithValue("@plyu", plyup.Text.Trim());
            _command.Parameters.AddWithValue("@mafr", manufacturer.Text.Trim());
            _command.Parameters.AddWithValue("@loca", location.Text.Trim());
            _command.Parameters.AddWithValue("@csig", signalCode.Text.Trim());
            _command.Parameters.AddWithValue("@mafa", maf.Text.Trim());
            // A checked box sends "Y" and an unchecked one sends an empty string, never null.
            _command.Parameters.AddWithValue("@iub1", (Option1.Checked == true) ? "Y" : "");
            _command.Parameters.AddWithValue("@iub3", (Option3.Checked == true) ? "Y" : "");
            _command.Parameters.AddWithValue("@iub4", (Option4.Checked == true) ? "Y" : "");
            _command.Parameters.AddWithValue("@iub5", (Option5.Checked == true) ? "Y" : "");
            _command.Parameters.AddWithValue("@iu2f", (Option2F.Checked == true) ? "Y" : "");
            _command.Parameters.AddWithValue("@dsca", description.Text.Trim());
            _command.Parameters.AddWithValue("@isExact", GridView_btn1.isExact());
            // The command is passed by ref, so the Dispose below acts on whatever _command refers
            // to after this call.
            tmpDT = db.getDataTableWithCmd(ref _command);
            _command.Dispose();
        }
        
        return tmpDT;
    }
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!Page.IsPostBack) 
        {
            menu1.setMenu("ais");
            // addRemark is called only on the first load, not on postbacks.
            GridView_btn1.addRemark("<li>\"--\" means no relative item found in databank</li>");
        }
        // This is set on every request because the page object is rebuilt per request. A missing
        // rcc_field key makes ToString throw NullReferenceException.
        GridView_btn1.config = System.Configuration.ConfigurationSettings.AppSettings["rcc_field"].ToString();
        GridView_btn1.downloadfile = "rcc.xls";
        GridView_btn1.getDT += new GridView_btn.getParentDT(getDataTable);
    }
}
