/*
 * Backs a filtered query page with the AIS_fccl_2 stored procedure. On each request Page_Load
 * gives the GridView_btn control its column setting from AppSettings key fccl_field, the fccl.xls
 * export name and getDataTable as its getDT handler. getDataTable maps the trimmed text boxes, the
 * five check boxes and the grid's isExact() result to parameters, opens SqlDB on AISConn and
 * returns the resulting DataTable.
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

public class fccl : System.Web.UI.Page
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
    protected TextBox plyUp;
    protected TextBox halogenFree;
    protected TextBox dimLength;
    protected TextBox dimWidth;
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
        // Only the first request sets the AIS menu section; postbacks skip the call.
        if (!IsPostBack)
            menu1.setMenu("ais");
        GridView_btn1.config = ConfigurationSettings.AppSettings["fccl_field"].ToString();
        GridView_btn1.downloadfile = "fccl.xls";
        // Must be attached on every request, since each request builds a fresh page object;
        // without it the grid has no way to ask this page for rows.
        GridView_btn1.getDT += new GridView_btn.getParentDT(getDataTable);
    }

    private DataTable getDataTable()
    {
        DataTable dt = new DataTable();
        using (SqlDB objSqlDB = new SqlDB(ConfigurationManager.ConnectionStrings["AISConn"].ToString()))
        {
            SqlCommand cmd = new SqlCommand();
            cmd.CommandText = "AIS_fccl_2";
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.Parameters.AddWithValue("@item", part_number.Text.Trim());
            cmd.Parameters.AddWithValue("@vdor", vendor.Text.Trim());
            cmd.Parameters.AddWithValue("@mafr", manufacturer.Text.Trim());
            cmd.Parameters.AddWithValue("@loca", location.Text.Trim());
            cmd.Parameters.AddWithValue("@csig", signalCode.Text.Trim());
            cmd.Parameters.AddWithValue("@plyu", plyUp.Text.Trim());
            cmd.Parameters.AddWithValue("@vdpn", vendor_part_number.Text.Trim());
            cmd.Parameters.AddWithValue("@hal3", halogenFree.Text.Trim());
            // Width and length are added in the reverse order from the coverLay page; SqlClient
            // binds stored procedure parameters by name, so this order does not matter.
            cmd.Parameters.AddWithValue("@dmtd", dimWidth.Text.Trim());
            cmd.Parameters.AddWithValue("@dmmd", dimLength.Text.Trim());
            cmd.Parameters.AddWithValue("@mafa", maf.Text.Trim());
            // A ticked box sends the string 'Y' and an unticked one '', never a boolean.
            cmd.Parameters.AddWithValue("@iub1", Iub1CheckBox.Checked ? "Y" : "");
            cmd.Parameters.AddWithValue("@iub3", Iub3CheckBox.Checked ? "Y" : "");
            cmd.Parameters.AddWithValue("@iub4", Iub4CheckBox.Checked ? "Y" : "");
            cmd.Parameters.AddWithValue("@iub5", Iub5CheckBox.Checked ? "Y" : "");
            cmd.Parameters.AddWithValue("@iu2f", Iu2fCheckBox.Checked ? "Y" : "");
            cmd.Parameters.AddWithValue("@dsca", description.Text.Trim());
            cmd.Parameters.AddWithValue("@isExact", GridView_btn1.isExact());
            // cmd is passed by ref, so whatever command SqlDB leaves in it is the one disposed on
            // the next line.
            dt = objSqlDB.getDataTableWithCmd(ref cmd);
            cmd.Dispose();
        }
        return dt;
    }
}
