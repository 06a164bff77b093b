/*
 * Runs a filtered lookup against the stored procedure AIS_board_2 and returns the rows as a
 * DataTable for the page's grid. The page never calls getDataTable itself. Page_Load hands it to
 * GridView_btn1 through the getDT event, together with the board_field column setting and the
 * download name board.xls, so the query runs only when the grid raises that event. The grid's own
 * isExact result is sent along with the user's filters.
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

public class board : System.Web.UI.Page
{
    protected HtmlForm form1;
    protected ScriptManager ScriptManager1;
    protected menu menu1;
    protected TextBox part_number;
    protected TextBox description;
    protected TextBox materialSpecies;
    protected TextBox vendor;
    protected TextBox manufacturer;
    protected TextBox location;
    protected TextBox thickness;
    protected TextBox length;
    protected TextBox width;
    protected TextBox signalCode;
    protected TextBox group;
    protected TextBox maf;
    protected CheckBox Iub1CheckBox;
    protected CheckBox Iub3CheckBox;
    protected CheckBox Iub4CheckBox;
    protected CheckBox Iub5CheckBox;
    protected CheckBox Iu2fCheckBox;
    protected GridView_btn GridView_btn1;

    /// <summary>
    /// Reads the controls' current values, so it has to run after postback data has been loaded
    /// into them. Each text box is trimmed, so "  A12 " is sent as "A12" and an empty box as "",
    /// never as null. A checked box sends "Y" and an unchecked one sends "".
    /// </summary>
    private DataTable getDataTable()
    {
        DataTable dt = new DataTable();
        // The using block disposes the SqlDB helper even when the query throws, but the exception
        // is not caught and reaches the caller. A missing AISConn entry makes ToString throw
        // before any command is built.
        using (SqlDB sqldb = new SqlDB(ConfigurationManager.ConnectionStrings["AISConn"].ToString()))
        {
            SqlCommand cmd = new SqlCommand();
            cmd.CommandText = "AIS_board_2";
            cmd.CommandType = CommandType.StoredProcedure;

            cmd.Parameters.AddWithValue("@item", part_number.Text.Trim());
            cmd.Parameters.AddWithValue("@mats", materialSpecies.Text.Trim());
            cmd.Parameters.AddWithValue("@vdor", vendor.Text.Trim());
            cmd.Parameters.AddWithValue("@dthi", thickness.Text.Trim());
            cmd.Parameters.AddWithValue("@dlen", length.Text.Trim());
            cmd.Parameters.AddWithValue("@dwid", width.Text.Trim());
            cmd.Parameters.AddWithValue("@mafr", manufacturer.Text.Trim());            
            cmd.Parameters.AddWithValue("@loca", location.Text.Trim());
            cmd.Parameters.AddWithValue("@csig", signalCode.Text.Trim());
            cmd.Parameters.AddWithValue("@itgp", group.Text.Trim());
            cmd.Parameters.AddWithValue("@mafa", maf.Text.Trim());
            cmd.Parameters.AddWithValue("@iub1", Iub1CheckBox.Checked ? "Y" : "");
            cmd.Parameters.AddWithValue("@iub3", Iub3CheckBox.Checked ? "Y" : "");
            cmd.Parameters.AddWithValue("@iub4", Iub4CheckBox.Checked ? "Y" : "");
            cmd.Parameters.AddWithValue("@iub5", Iub5CheckBox.Checked ? "Y" : "");
            cmd.Parameters.AddWithValue("@iu2f", Iu2fCheckBox.Checked ? "Y" : "");
            cmd.Parameters.AddWithValue("@dsca", description.Text.Trim());
            cmd.Parameters.AddWithValue("@isExact", GridView_btn1.isExact());
            // The empty table created above is only a placeholder. The helper's result replaces
            // it, so the caller gets whatever rows the procedure returns.
            dt = sqldb.getDataTableWithCmd(ref cmd);
            cmd.Dispose();
        }
        return dt;
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack) menu1.setMenu("ais");
        // The menu is set only on the first load, but the grid's settings and handler are applied
        // on every request. A handler attached to one request's page object does not carry over to
        // the next request.
        GridView_btn1.config = ConfigurationSettings.AppSettings["board_field"].ToString();        
        GridView_btn1.downloadfile = "board.xls";
        GridView_btn1.getDT += new GridView_btn.getParentDT(getDataTable);
    }
}
