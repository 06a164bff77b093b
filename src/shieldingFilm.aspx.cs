/*
 * Shielding film search page. getDataTable sends the trimmed text filters, five check boxes as "Y"
 * or empty strings, and the exact-match choice to a stored procedure. Page_Load gives that method
 * and the column config to the GridView_btn control.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data;
using System.Data.SqlClient;
using System.Configuration;

public partial class shieldlingFilm : System.Web.UI.Page
{
    private DataTable getDataTable()
    {
        DataTable dt = new DataTable();
        using (SqlDB sdb = new SqlDB(ConfigurationManager.ConnectionStrings["AISConn"].ToString()))
        {
            SqlCommand mCmd = new SqlCommand();
            mCmd.CommandText = "AIS_sheildling_2"; //指定该SQLCommand对象是一个存储过程
            mCmd.CommandType = CommandType.StoredProcedure;
            // Every filter box is trimmed, so blank or space-only input reaches the procedure as
            // an empty string.
            mCmd.Parameters.AddWithValue("@item", part_number.Text.Trim());
            mCmd.Parameters.AddWithValue("@vdpn", vendor_part_number.Text.Trim());
            mCmd.Parameters.AddWithValue("@adth", adhThickness.Text.Trim());
            mCmd.Parameters.AddWithValue("@dmtd", dimWidth.Text.Trim());
            mCmd.Parameters.AddWithValue("@dmlg", dimLength.Text.Trim());
            mCmd.Parameters.AddWithValue("@hal3", halogenFree.Text.Trim());
            mCmd.Parameters.AddWithValue("@vdor", vendor.Text.Trim());
            mCmd.Parameters.AddWithValue("@loca", location.Text.Trim());
            mCmd.Parameters.AddWithValue("@mafr", manufacturer.Text.Trim());
            mCmd.Parameters.AddWithValue("@csig", signalCode.Text.Trim());
            mCmd.Parameters.AddWithValue("@mafa", maf.Text.Trim());
            mCmd.Parameters.AddWithValue("@iub1", (Iub1Check.Checked ? "Y" : ""));
            mCmd.Parameters.AddWithValue("@iub3", (Iub3Check.Checked ? "Y" : ""));
            mCmd.Parameters.AddWithValue("@iub4", (Iub4Check.Checked ? "Y" : ""));
            mCmd.Parameters.AddWithValue("@iub5", (Iub5Check.Checked ? "Y" : ""));
            mCmd.Parameters.AddWithValue("@iu2f", (Iu2fCheck.Checked ? "Y" : ""));
            mCmd.Parameters.AddWithValue("@dsca", description.Text.Trim());
            // Read from the grid control when the query runs, so a changed exact-match box applies
            // on the next search postback.
            mCmd.Parameters.AddWithValue("@isExact", GridView_btn1.isExact());
            dt = sdb.getDataTableWithCmd(ref mCmd);
            mCmd.Dispose();
        }
        return dt;
    }
    protected void Page_Load(object sender, EventArgs e)
    {
        // Without a Sorting call, the grid starts sorted by the first returned column, descending.
        if(!IsPostBack) menu1.setMenu("ais");
        // These three assignments repeat on every request because the control does not keep them,
        // and they must come before its Load.
        GridView_btn1.config = System.Configuration.ConfigurationSettings.AppSettings["shieldingFilm_field"].ToString();
        GridView_btn1.downloadfile = "shieldingFilm.xls";
        GridView_btn1.getDT += getDataTable;
    }
}
