/*
 * Runs the coin query for this page through the shared GridView_btn1 control. On every request,
 * Page_Load sets the coin_field setting, the coin.xls download name and getDataTable as the getDT
 * handler. getDataTable sends the trimmed text filters, the five option checkboxes as "Y" or
 * empty, and the control's isExact flag to AIS_Coin_2 over AISConn, then returns the rows.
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

public partial class coin : System.Web.UI.Page
{
    private DataTable getDataTable()
    {
        DataTable tmpDT = new DataTable();

        using (SqlDB db = new SqlDB(System.Configuration.ConfigurationManager.ConnectionStrings["AISConn"].ToString()))
        {
            SqlCommand _command = new SqlCommand();
            _command.CommandText = "AIS_Coin_2";
            _command.CommandType = CommandType.StoredProcedure;
            // AddWithValue infers each parameter's type from its value, so these trimmed strings
            // go as NVarChar sized to the text. A blank box sends an empty string.
            _command.Parameters.AddWithValue("@item", part_number.Text.Trim());
            _command.Parameters.AddWithValue("@vdor", vendor.Text.Trim());
            _command.Parameters.AddWithValue("@mafr", manufacturer.Text.Trim());
            _command.Parameters.AddWithValue("@loca", location.Text.Trim());
            _command.Parameters.AddWithValue("@mafa", maf.Text.Trim());
            _command.Parameters.AddWithValue("@csig", signalCode.Text.Trim());
            // A checked box sends "Y" and an unchecked one sends an empty string. Option2F maps to
            // @iu2f.
            _command.Parameters.AddWithValue("@iub1", (Option1.Checked == true) ? "Y" : "");
            _command.Parameters.AddWithValue("@iub3", (Option3.Checked == true) ? "Y" : "");
            _command.Parameters.AddWithValue("@iub4", (Option4.Checked == true) ? "Y" : "");
            _command.Parameters.AddWithValue("@iub5", (Option5.Checked == true) ? "Y" : "");
            _command.Parameters.AddWithValue("@iu2f", (Option2F.Checked == true) ? "Y" : "");
            _command.Parameters.AddWithValue("@dsca", description.Text.Trim());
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
            menu1.setMenu("ais");
        }
        // These lines run on every request, postbacks included, because the handler and settings
        // sit on a page object rebuilt per request. A missing coin_field key makes ToString throw
        // NullReferenceException.
        GridView_btn1.config = System.Configuration.ConfigurationSettings.AppSettings["coin_field"].ToString();
        GridView_btn1.downloadfile = "coin.xls";
        GridView_btn1.getDT += new GridView_btn.getParentDT(getDataTable);
    }
}
