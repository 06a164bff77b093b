/*
 * Runs a filtered query page backed by the AIS_converLay_2 stored procedure. On each request
 * Page_Load gives the GridView_btn control a column setting from AppSettings, an export file name
 * and getDataTable as its getDT handler. getDataTable turns the text boxes, the five check boxes
 * and the grid's isExact() result into procedure parameters, and returns the rows read through
 * SqlDB.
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

public class coverLay : System.Web.UI.Page
{
    protected HtmlForm form1;
    protected ScriptManager ScriptManager1;
    protected menu menu1;
    protected TextBox part_number;
    protected TextBox description;
    protected TextBox vendor;
    protected TextBox manufacturer;
    protected TextBox location;
    protected TextBox filmThickness;
    protected TextBox vendor_part_number;
    protected TextBox dimLength;
    protected TextBox dimWidth;
    protected TextBox halogenFree;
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
        if (!IsPostBack)
            menu1.setMenu("ais");
        // A missing coverLay_field key returns null, so ToString() throws and the page fails to
        // load.
        GridView_btn1.config = ConfigurationSettings.AppSettings["coverLay_field"].ToString();
        GridView_btn1.downloadfile = "coverLay.xls";
        // Subscribed on every request, postbacks included, because each request builds a new page
        // object and an earlier subscription does not carry over.
        GridView_btn1.getDT += new GridView_btn.getParentDT(getDataTable);
    }

    private DataTable getDataTable()
    {
        DataTable dt = new DataTable();
        // The SqlDB wrapper is disposed at the end of this block, whether the query finishes or
        // throws, and before dt is returned.
        using (SqlDB objSqlDB = new SqlDB(ConfigurationManager.ConnectionStrings["AISConn"].ToString()))
        {
            SqlCommand cmd = new SqlCommand();
            cmd.CommandText = "AIS_converLay_2";
            cmd.CommandType = CommandType.StoredProcedure;
            // Text filters are trimmed, so ' ABC ' is sent as 'ABC'; a blank box sends an empty
            // string, not DBNull.
            cmd.Parameters.AddWithValue("@item", part_number.Text.Trim());
            cmd.Parameters.AddWithValue("@vdor", vendor.Text.Trim());
            cmd.Parameters.AddWithValue("@mafr", manufacturer.Text.Trim());
            cmd.Parameters.AddWithValue("@loca", location.Text.Trim());
            cmd.Parameters.AddWithValue("@csig", signalCode.Text.Trim());
            cmd.Parameters.AddWithValue("@dthi", filmThickness.Text.Trim());
            cmd.Parameters.AddWithValue("@vdpn", vendor_part_number.Text.Trim());
            cmd.Parameters.AddWithValue("@dmmd", dimLength.Text.Trim());
            cmd.Parameters.AddWithValue("@dmtd", dimWidth.Text.Trim());
            cmd.Parameters.AddWithValue("@hal3", halogenFree.Text.Trim());
            cmd.Parameters.AddWithValue("@mafa", maf.Text.Trim());
            // Each check box sends 'Y' when ticked and '' otherwise; with only Iub3 ticked, @iub3
            // gets 'Y' and the other four get ''.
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
