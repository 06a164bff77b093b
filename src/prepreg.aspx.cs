/*
 * Serves the prepreg search through the page class Pregreg. getDataTable sends thirteen trimmed
 * text filters, five check-box flags and the grid's isExact value to AIS_prepreg_3. GridView_btn1
 * invokes it through getDT. On the first load Page_Load sets the menu and adds the "--" remark
 * once. On every request it applies the prepreg_field columns, the prepreg.xls download name and
 * the handler.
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

public class Pregreg : System.Web.UI.Page
{
    protected HtmlForm form1;
    protected ScriptManager ScriptManager1;
    protected menu menu1;
    protected TextBox part_number;
    protected TextBox description;
    protected TextBox vendor;
    protected TextBox manufacturer;
    protected TextBox location;
    protected TextBox vendor_part_number;
    protected TextBox type;
    protected TextBox rc;
    protected TextBox laserDrillable;
    protected TextBox halogenFree;
    protected TextBox signalCode;
    protected TextBox dimFill;
    protected TextBox dimWrap;
    protected TextBox maf;
    protected CheckBox Iub1CheckBox;
    protected CheckBox Iub3CheckBox;
    protected CheckBox Iub4CheckBox;
    protected CheckBox Iub5CheckBox;
    protected CheckBox Iu2fCheckBox;
    protected GridView_btn GridView_btn1;

    /// <summary>
    /// Each filter is trimmed before it is sent, so stray spaces in a box do not reach the
    /// procedure, and a blank box arrives as "". Check boxes send "Y" when ticked and "" otherwise.
    /// </summary>
    private DataTable getDataTable()
    {
        DataTable dt = new DataTable();
        // Disposing the helper is left to the using block. Failures from the connection string
        // lookup or the procedure call propagate unchanged.
        using (SqlDB sqldb = new SqlDB(ConfigurationManager.ConnectionStrings["AISConn"].ToString()))
        {
            SqlCommand cmd = new SqlCommand();
            cmd.CommandText = "AIS_prepreg_3";
            cmd.CommandType = CommandType.StoredProcedure;

            cmd.Parameters.AddWithValue("@item", part_number.Text.Trim());
            cmd.Parameters.AddWithValue("@vdor", vendor.Text.Trim());
            cmd.Parameters.AddWithValue("@vdpn", vendor_part_number.Text.Trim());
            // The dimWrap box feeds @dwar, the same parameter name laminate fills from its
            // dim_warp box.
            cmd.Parameters.AddWithValue("@dwar", dimWrap.Text.Trim());
            cmd.Parameters.AddWithValue("@atyp", type.Text.Trim());
            cmd.Parameters.AddWithValue("@dfil", dimFill.Text.Trim());
            cmd.Parameters.AddWithValue("@rcpc", rc.Text.Trim());
            cmd.Parameters.AddWithValue("@lsdr", laserDrillable.Text.Trim());
            cmd.Parameters.AddWithValue("@hal3", halogenFree.Text.Trim());
            cmd.Parameters.AddWithValue("@mafr", manufacturer.Text.Trim());
            cmd.Parameters.AddWithValue("@loca", location.Text.Trim());
            cmd.Parameters.AddWithValue("@csig", signalCode.Text.Trim());
            cmd.Parameters.AddWithValue("@mafa", maf.Text.Trim());
            cmd.Parameters.AddWithValue("@iub1", Iub1CheckBox.Checked ? "Y" : "");
            cmd.Parameters.AddWithValue("@iub3", Iub3CheckBox.Checked ? "Y" : "");
            cmd.Parameters.AddWithValue("@iub4", Iub4CheckBox.Checked ? "Y" : "");
            cmd.Parameters.AddWithValue("@iub5", Iub5CheckBox.Checked ? "Y" : "");
            cmd.Parameters.AddWithValue("@iu2f", Iu2fCheckBox.Checked ? "Y" : "");
            cmd.Parameters.AddWithValue("@dsca", description.Text.Trim());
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
            menu1.setMenu("ais");
            // Guarded by IsPostBack so the remark is added once, on the first load, and not again
            // on each postback.
            GridView_btn1.addRemark("<li>\"--\" means no relative item found in databank</li>");
        }
        // The grid is reconfigured and the handler reattached on every request, because each
        // request builds a fresh page object.
        GridView_btn1.config = ConfigurationSettings.AppSettings["prepreg_field"].ToString();        
        GridView_btn1.downloadfile = "prepreg.xls";
        GridView_btn1.getDT += new GridView_btn.getParentDT(getDataTable);
    }

}
