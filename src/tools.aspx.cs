/*
 * Provides a filtered query page over the AIS_tools_2 stored procedure. On each request Page_Load
 * sets the GridView_btn column setting from AppSettings key tools_field, the tools.xls export name
 * and getDataTable as the getDT handler. getDataTable binds material, flute length and diameter
 * along with the shared vendor and location filters, five check-box flags and the grid's isExact()
 * result, then returns the rows SqlDB reads on AISConn.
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

public class tools : System.Web.UI.Page
{
    protected HtmlForm form1;
    protected ScriptManager ScriptManager1;
    protected menu menu1;
    protected TextBox part_number;
    protected TextBox description;
    protected TextBox vendor;
    protected TextBox manufacturer;
    protected TextBox location;
    protected TextBox materialSpecies;
    protected TextBox vendor_part_number;
    protected TextBox fluteLength;
    protected TextBox diameter;
    protected TextBox signalCode;
    protected TextBox maf;
    protected CheckBox Iub1CheckBox;
    protected CheckBox Iub3CheckBox;
    protected CheckBox Iub4CheckBox;
    protected CheckBox Iub5CheckBox;
    protected CheckBox Iu2fCheckBox;
    protected GridView_btn GridView_btn1;

    protected void Page_Load(object sender, EventArgs e)
    {
        // Only the first request sets the AIS menu section.
        if (!IsPostBack)
            menu1.setMenu("ais");
        GridView_btn1.config = ConfigurationSettings.AppSettings["tools_field"].ToString();
        GridView_btn1.downloadfile = "tools.xls";
        // Attached on every request because each request gets a new page object; skipping it on a
        // postback would leave the grid without a row source.
        GridView_btn1.getDT += new GridView_btn.getParentDT(getDataTable);
    }

    private DataTable getDataTable()
    {
        DataTable dt = new DataTable();
        using (SqlDB objSqlDB = new SqlDB(ConfigurationManager.ConnectionStrings["AISConn"].ToString()))
        {
            SqlCommand cmd = new SqlCommand();
            cmd.CommandText = "AIS_tools_2";
            cmd.CommandType = CommandType.StoredProcedure;
            // Text is trimmed before binding, so ' 3.175 ' in the diameter box reaches @ddia as
            // '3.175'.
            cmd.Parameters.AddWithValue("@item", part_number.Text.Trim());
            cmd.Parameters.AddWithValue("@mats", materialSpecies.Text.Trim());
            cmd.Parameters.AddWithValue("@vdor", vendor.Text.Trim());
            cmd.Parameters.AddWithValue("@vdpn", vendor_part_number.Text.Trim());
            cmd.Parameters.AddWithValue("@dfln", fluteLength.Text.Trim());
            cmd.Parameters.AddWithValue("@ddia", diameter.Text.Trim());
            cmd.Parameters.AddWithValue("@mafr", manufacturer.Text.Trim());
            cmd.Parameters.AddWithValue("@loca", location.Text.Trim());
            cmd.Parameters.AddWithValue("@csig", signalCode.Text.Trim());
            cmd.Parameters.AddWithValue("@mafa", maf.Text.Trim());
            // Flags are strings: 'Y' when ticked and '' otherwise.
            cmd.Parameters.AddWithValue("@iub1", Iub1CheckBox.Checked ? "Y" : "");
            cmd.Parameters.AddWithValue("@iub3", Iub3CheckBox.Checked ? "Y" : "");
            cmd.Parameters.AddWithValue("@iub4", Iub4CheckBox.Checked ? "Y" : "");
            cmd.Parameters.AddWithValue("@iub5", Iub5CheckBox.Checked ? "Y" : "");
            cmd.Parameters.AddWithValue("@iu2f", Iu2fCheckBox.Checked ? "Y" : "");
            cmd.Parameters.AddWithValue("@dsca", description.Text.Trim());
            cmd.Parameters.AddWithValue("@isExact", GridView_btn1.isExact());
            dt = objSqlDB.getDataTableWithCmd(ref cmd);
            // Disposed inside the using block, before SqlDB is disposed at its closing brace.
            cmd.Dispose();
        }
        return dt;
    }
}
