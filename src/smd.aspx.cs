/*
 * Holds two search pages that work like the other material pages. SmcmPage sends its filters to
 * AIS_smcm_2, and SmdPage sends its filters to the procedure named in its table field. In each
 * page Page_Load gives GridView_btn1 a column setting, a download name and getDataTable as the
 * getDT handler. The grid raises that event whenever it needs rows, and the method then builds a
 * command from the current control values.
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

public class SmcmPage : System.Web.UI.Page
{
    protected HtmlForm form1;
    protected ScriptManager ScriptManager1;
    protected menu menu1;
    protected TextBox part_number;
    protected TextBox description;
    protected TextBox vendor;
    protected TextBox vendor_part_number;
    protected TextBox manufacturer;
    protected TextBox location;
    protected TextBox signalCode;
    protected TextBox materialSpecies;
    protected TextBox maf;
    protected CheckBox Iub1CheckBox;
    protected CheckBox Iub3CheckBox;
    protected CheckBox Iub4CheckBox;
    protected CheckBox Iub5CheckBox;
    protected CheckBox Iu2fCheckBox;
    protected GridView_btn GridView_btn1;

    /// <summary>
    /// Sends eight trimmed text filters, the five check-box flags and the grid's isExact value to
    /// AIS_smcm_2. Blank boxes go as "" and unticked boxes as "".
    /// </summary>
    private DataTable getDataTable()
    {
        DataTable dt = new DataTable();
        // The SqlDB helper is disposed at the end of the block. Errors from the query are not
        // caught and reach the grid that raised getDT.
        using (SqlDB sqldb = new SqlDB(ConfigurationManager.ConnectionStrings["AISConn"].ToString()))
        {
            SqlCommand cmd = new SqlCommand();
            cmd.CommandText = "AIS_smcm_2";
            cmd.CommandType = CommandType.StoredProcedure;

            cmd.Parameters.AddWithValue("@item", part_number.Text.Trim());
            cmd.Parameters.AddWithValue("@mats", materialSpecies.Text.Trim());
            cmd.Parameters.AddWithValue("@vdor", vendor.Text.Trim());
            cmd.Parameters.AddWithValue("@vdpn", vendor_part_number.Text.Trim());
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
        if (!IsPostBack) menu1.setMenu("ais");
        // Runs on every request, postbacks included. The page's column setting is smcm_field and
        // its download name is smcm.xls.
        GridView_btn1.config = ConfigurationSettings.AppSettings["smcm_field"].ToString();        
        GridView_btn1.downloadfile = "smcm.xls";
        GridView_btn1.getDT += new GridView_btn.getParentDT(getDataTable);                
    }
}

public partial class SmdPage : System.Web.UI.Page
{
    /// <summary>
    /// Despite its name, this field holds the stored procedure name that getDataTable runs, not a
    /// table name.
    /// </summary>
    string table = "AIS_smd_2";
    private DataTable getDataTable()
    {
        DataTable dt = new DataTable();
        using (SqlDB sdb = new SqlDB(ConfigurationManager.ConnectionStrings["AISConn"].ToString()))
        {
            SqlCommand mCmd = new SqlCommand();
            mCmd.CommandText = table; //指定该SQLCommand对象是一个存储过程
            mCmd.CommandType = CommandType.StoredProcedure;
            mCmd.Parameters.AddWithValue("@item", part_number.Text.Trim());
            mCmd.Parameters.AddWithValue("@mats", materialSpecies.Text.Trim());
            mCmd.Parameters.AddWithValue("@catg", category.Text.Trim());
            mCmd.Parameters.AddWithValue("@cuno", customerCode.Text.Trim());
            mCmd.Parameters.AddWithValue("@cupn", customer_part_number.Text.Trim());
            mCmd.Parameters.AddWithValue("@mafr", manufacturer.Text.Trim());
            mCmd.Parameters.AddWithValue("@mapn", manufacturer_part_number.Text.Trim());
            mCmd.Parameters.AddWithValue("@stat", state.Text.Trim());
            mCmd.Parameters.AddWithValue("@pkst", packageStick.Text.Trim());
            mCmd.Parameters.AddWithValue("@scrp", scrapRate.Text.Trim());
            mCmd.Parameters.AddWithValue("@csig", signalCode.Text.Trim());
            // Only this one check box is read. A checked box sends "Y", otherwise "".
            mCmd.Parameters.AddWithValue("@iu2f", (Iu2fCheck.Checked ? "Y" : ""));
            mCmd.Parameters.AddWithValue("@dsca", description.Text.Trim());
            mCmd.Parameters.AddWithValue("@isExact", GridView_btn1.isExact());
            dt = sdb.getDataTableWithCmd(ref mCmd);
            mCmd.Dispose();
        }
        return dt;
    }
    protected void Page_Load(object sender, EventArgs e)
    {
        if(!IsPostBack) menu1.setMenu("ais");
        GridView_btn1.config = System.Configuration.ConfigurationSettings.AppSettings["smd_field"].ToString();
        GridView_btn1.downloadfile = "smd.xls";
        // The method group converts to the grid's getParentDT delegate just as the explicit new
        // getParentDT(...) form on the other pages does.
        GridView_btn1.getDT += getDataTable;
    }
}
