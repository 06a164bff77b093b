/*
 * Provides a filtered query page over the AIS_general_2 stored procedure, following the same flow
 * as the other AIS query pages. Page_Load configures GridView_btn on every request and registers
 * getDataTable as its getDT handler. getDataTable builds parameters from the filter boxes,
 * including the group box sent as @itgp, and returns the rows SqlDB reads over AISConn.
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

public class general : System.Web.UI.Page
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
    protected TextBox halogenFree;
    protected TextBox group;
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
        // The field setting comes through ConfigurationSettings, while the connection string below
        // comes from ConfigurationManager; if the general_field key is missing, ToString() throws.
        GridView_btn1.config = ConfigurationSettings.AppSettings["general_field"].ToString();
        GridView_btn1.downloadfile = "general.xls";
        // Repeated on every request because the subscription lives only on this request's page
        // object.
        GridView_btn1.getDT += new GridView_btn.getParentDT(getDataTable);
    }

    private DataTable getDataTable()
    {
        DataTable dt = new DataTable();
        using (SqlDB objSqlDB = new SqlDB(ConfigurationManager.ConnectionStrings["AISConn"].ToString()))
        {
            SqlCommand cmd = new SqlCommand();
            cmd.CommandText = "AIS_general_2";
            cmd.CommandType = CommandType.StoredProcedure;
            // Each text box is trimmed before binding; for example, '  12 ' in the part number box
            // becomes @item='12'.
            cmd.Parameters.AddWithValue("@item", part_number.Text.Trim());
            cmd.Parameters.AddWithValue("@vdor", vendor.Text.Trim());
            cmd.Parameters.AddWithValue("@mafr", manufacturer.Text.Trim());
            cmd.Parameters.AddWithValue("@loca", location.Text.Trim());
            cmd.Parameters.AddWithValue("@csig", signalCode.Text.Trim());
            cmd.Parameters.AddWithValue("@hal3", halogenFree.Text.Trim());
            cmd.Parameters.AddWithValue("@itgp", group.Text.Trim());
            cmd.Parameters.AddWithValue("@mafa", maf.Text.Trim());
            // Each flag is a string: 'Y' for a ticked box and '' otherwise.
            cmd.Parameters.AddWithValue("@iub1", Iub1CheckBox.Checked ? "Y" : "");
            cmd.Parameters.AddWithValue("@iub3", Iub3CheckBox.Checked ? "Y" : "");
            cmd.Parameters.AddWithValue("@iub4", Iub4CheckBox.Checked ? "Y" : "");
            cmd.Parameters.AddWithValue("@iub5", Iub5CheckBox.Checked ? "Y" : "");
            cmd.Parameters.AddWithValue("@iu2f", Iu2fCheckBox.Checked ? "Y" : "");
            cmd.Parameters.AddWithValue("@dsca", description.Text.Trim());
            // isExact() is read from the grid at the moment the query runs.
            cmd.Parameters.AddWithValue("@isExact", GridView_btn1.isExact());
            dt = objSqlDB.getDataTableWithCmd(ref cmd);
            cmd.Dispose();
        }
        return dt;
    }
}
