/*
 * Searches copper foil for the page: getDataTable turns the filter text boxes and check boxes into
 * parameters of the AIS_copperFoil_2 stored procedure and returns its rows through the SqlDB
 * helper. On every request, postbacks included, Page_Load gives the GridView_btn1 control three
 * things: its field configuration from app settings, the download file name, and getDataTable as
 * its getDT callback. The menu is set only on the first load.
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

public partial class copperFoil : System.Web.UI.Page
{
   
    
    /// <summary>
    /// Every text value is trimmed before it is sent, so a box holding only spaces reaches the
    /// procedure as an empty string. The using block disposes the SqlDB helper even if the query
    /// throws.
    /// </summary>
    private DataTable getDataTable()
    {        

        DataTable results = new DataTable();

        using (SqlDB myAPP = new SqlDB(ConfigurationManager.ConnectionStrings["AISConn"].ToString()))
        {

            SqlCommand cmd = new SqlCommand();
            cmd.CommandText = "AIS_copperFoil_2";
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.Parameters.AddWithValue("@item", part_number.Text.Trim());
            cmd.Parameters.AddWithValue("@oztk", cuThickness.Text.Trim());
            cmd.Parameters.AddWithValue("@vdor", vendor.Text.Trim());
            cmd.Parameters.AddWithValue("@dlen", length.Text.Trim());
            cmd.Parameters.AddWithValue("@dwid", width.Text.Trim());
            cmd.Parameters.AddWithValue("@mafr", manufacturer.Text.Trim());
            cmd.Parameters.AddWithValue("@loca", location.Text.Trim());
            cmd.Parameters.AddWithValue("@csig", signalCode.Text.Trim());
            cmd.Parameters.AddWithValue("@mafa", maf.Text.Trim());
            // Each check box becomes "Y" when ticked and an empty string otherwise, never null, so
            // the procedure always receives a value for all five flags.
            cmd.Parameters.AddWithValue("@iub1", Iub1Check.Checked?"Y":"");
            cmd.Parameters.AddWithValue("@iub3", Iub3Check.Checked ? "Y" : "");
            cmd.Parameters.AddWithValue("@iub4", Iub4Check.Checked ? "Y" : "");
            cmd.Parameters.AddWithValue("@iub5", Iub5Check.Checked ? "Y" : "");
            cmd.Parameters.AddWithValue("@iu2f", Iu2fCheck.Checked ? "Y" : "");
            cmd.Parameters.AddWithValue("@dsca", description.Text.Trim());
            cmd.Parameters.AddWithValue("@vdpn", vendorPN.Text.Trim());
            cmd.Parameters.AddWithValue("@isExact", GridView_btn1.isExact());
            results = myAPP.getDataTableWithCmd(ref cmd);
            cmd.Dispose();
        }

        return results;
    }
   

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!this.IsPostBack) this.menu1.setMenu("ais");
        this.GridView_btn1.config = ConfigurationSettings.AppSettings["copperFoil_field"].ToString();
        this.GridView_btn1.downloadfile = "copperFoil.xls";//const
        this.GridView_btn1.getDT += new GridView_btn.getParentDT(this.getDataTable);
    }
}
