/*
 * Backs a filtered query page with the AIS_packing_2 stored procedure. On every request Page_Load
 * sets the GridView_btn column setting from AppSettings key packing_field, the packing.xls export
 * name and the getDT handler. getDataTable binds the trimmed filter boxes, the five check-box
 * flags and the grid's isExact() result, and returns the rows read through SqlDB on AISConn.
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

public class packing : System.Web.UI.Page
{
    protected HtmlForm form1;
    protected ScriptManager ScriptManager1;
    protected menu menu1;
    protected TextBox part_number;
    protected TextBox description;
    protected TextBox vendor;
    protected TextBox manufacturer;
    protected TextBox location;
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
        // Sets the AIS menu section on the first request only.
        if (!IsPostBack)
            menu1.setMenu("ais");
        GridView_btn1.config = ConfigurationSettings.AppSettings["packing_field"].ToString();
        GridView_btn1.downloadfile = "packing.xls";
        // Re-subscribed on each request because a new page object is built per request; without it
        // the grid cannot obtain rows from this page.
        GridView_btn1.getDT += new GridView_btn.getParentDT(getDataTable);
    }

    private DataTable getDataTable()
    {
        DataTable dt = new DataTable();
        using (SqlDB objSqlDB = new SqlDB(ConfigurationManager.ConnectionStrings["AISConn"].ToString()))
        {
            SqlCommand cmd = new SqlCommand();
            cmd.CommandText = "AIS_packing_2";
            cmd.CommandType = CommandType.StoredProcedure;
            // Blank boxes are sent as empty strings after trimming, so an untouched form still
            // binds every parameter.
            cmd.Parameters.AddWithValue("@item", part_number.Text.Trim());
            cmd.Parameters.AddWithValue("@vdor", vendor.Text.Trim());
            cmd.Parameters.AddWithValue("@mafr", manufacturer.Text.Trim());
            cmd.Parameters.AddWithValue("@loca", location.Text.Trim());
            cmd.Parameters.AddWithValue("@csig", signalCode.Text.Trim());
            cmd.Parameters.AddWithValue("@mafa", maf.Text.Trim());
            // A ticked box sends 'Y' and an unticked box sends ''.
            cmd.Parameters.AddWithValue("@iub1", Iub1CheckBox.Checked ? "Y" : "");
            cmd.Parameters.AddWithValue("@iub3", Iub3CheckBox.Checked ? "Y" : "");
            cmd.Parameters.AddWithValue("@iub4", Iub4CheckBox.Checked ? "Y" : "");
            cmd.Parameters.AddWithValue("@iub5", Iub5CheckBox.Checked ? "Y" : "");
            cmd.Parameters.AddWithValue("@iu2f", Iu2fCheckBox.Checked ? "Y" : "");
            cmd.Parameters.AddWithValue("@dsca", description.Text.Trim());
            cmd.Parameters.AddWithValue("@isExact", GridView_btn1.isExact());
            dt = objSqlDB.getDataTableWithCmd(ref cmd);
            cmd.Dispose();
        }
        return dt;
    }
}
