/*
 * Dry film search page. getDataTable sends the trimmed text filters, five check boxes and the
 * exact-match choice to a stored procedure. Page_Load hands that method and the column config to
 * the GridView_btn control.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data;
using System.Data.SqlClient;
using System.Configuration;

public partial class dryFilm : System.Web.UI.Page
{
    private DataTable getDataTable()
    {
        DataTable dt = new DataTable();
        using (SqlDB sdb = new SqlDB(ConfigurationManager.ConnectionStrings["AISConn"].ToString()))
        {
            SqlCommand mCmd = new SqlCommand();
            mCmd.CommandText = "AIS_dryfilm_2"; //指定该SQLCommand对象是一个存储过程
            mCmd.CommandType = CommandType.StoredProcedure;
            mCmd.Parameters.AddWithValue("@item", part_number.Text.Trim());
            mCmd.Parameters.AddWithValue("@vdpn", vendor_part_number.Text.Trim());
            mCmd.Parameters.AddWithValue("@vdor", vendor.Text.Trim());
            mCmd.Parameters.AddWithValue("@dthi", thickness.Text.Trim());
            mCmd.Parameters.AddWithValue("@dlen", length.Text.Trim());
            mCmd.Parameters.AddWithValue("@dwid", width.Text.Trim());
            mCmd.Parameters.AddWithValue("@mafr", manufacturer.Text.Trim());
            mCmd.Parameters.AddWithValue("@loca", location.Text.Trim());
            mCmd.Parameters.AddWithValue("@csig", signalCode.Text.Trim());
            mCmd.Parameters.AddWithValue("@mafa", maf.Text.Trim());
            // A checked box sends "Y" and an unchecked one sends an empty string.
            mCmd.Parameters.AddWithValue("@iub1", (Iub1Check.Checked ? "Y" : ""));
            mCmd.Parameters.AddWithValue("@iub3", (Iub3Check.Checked ? "Y" : ""));
            mCmd.Parameters.AddWithValue("@iub4", (Iub4Check.Checked ? "Y" : ""));
            mCmd.Parameters.AddWithValue("@iub5", (Iub5Check.Checked ? "Y" : ""));
            mCmd.Parameters.AddWithValue("@iu2f", (Iu2fCheck.Checked ? "Y" : ""));
            mCmd.Parameters.AddWithValue("@dsca", description.Text.Trim());
            mCmd.Parameters.AddWithValue("@isExact", GridView_btn1.isExact());
            // The table returned by SqlDB replaces the empty one created above.
            dt = sdb.getDataTableWithCmd(ref mCmd);
            mCmd.Dispose();
        }
        return dt;
    }
    protected void Page_Load(object sender, EventArgs e)
    {
        // No Sorting call is made, so the grid starts sorted by the first returned column,
        // descending.
        if(!IsPostBack) menu1.setMenu("ais");
        // config, downloadfile and the getDT handler are set on every request, ahead of the
        // control's Load and its postback handlers, which rely on them.
        GridView_btn1.config = System.Configuration.ConfigurationSettings.AppSettings["dryFilm_field"].ToString();
        GridView_btn1.downloadfile = "dryFilm.xls";
        GridView_btn1.getDT += getDataTable; 
    }
}
