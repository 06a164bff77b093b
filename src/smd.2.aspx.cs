using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data;
using System.Data.SqlClient;
using System.Configuration;

public partial class SmdPage : System.Web.UI.Page
{
    /// <summary>
    /// Name of the stored procedure used below, not a table.
    /// </summary>
    string table = "AIS_smd_2";
    /// <summary>
    /// Builds the SMD result set from the filter boxes; the grid control calls this through getDT.
    /// </summary>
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
            // An unchecked box sends an empty string, not null, so the parameter is always
            // present.
            mCmd.Parameters.AddWithValue("@iu2f", (Iu2fCheck.Checked ? "Y" : ""));
            mCmd.Parameters.AddWithValue("@dsca", description.Text.Trim());
            // The exact-match flag is read from the shared grid control rather than from this
            // page.
            mCmd.Parameters.AddWithValue("@isExact", GridView_btn1.isExact());
            dt = sdb.getDataTableWithCmd(ref mCmd);
            mCmd.Dispose();
        }
        return dt;
    }
    /// <summary>
    /// Config and handler must be set on every request, since the grid control's fields and event
    /// are not kept across postbacks.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        if(!IsPostBack) menu1.setMenu("ais");
        GridView_btn1.config = System.Configuration.ConfigurationSettings.AppSettings["smd_field"].ToString();
        GridView_btn1.downloadfile = "smd.xls";
        GridView_btn1.getDT += getDataTable;
    }
}
