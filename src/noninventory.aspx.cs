/*
 * Runs AIS_inventory_2 for this page's GridView_btn1 control, which gets the nonInventory_field
 * setting, the noninventory.xls download name and the getDT handler on every request. getDataTable
 * sends trimmed text filters, including material species, plus the isExact flag, with no option
 * checkboxes. It then passes the rows through code.CorrectTable before returning them.
 */
using System;
using System.Configuration;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Data.SqlClient;


public partial class nonInventory : System.Web.UI.Page
{
    private DataTable getDataTable()
    {
        // This empty table is replaced by whatever getDataTableWithCmd returns.
        DataTable tmpDT = new DataTable();

        using (SqlDB db = new SqlDB(System.Configuration.ConfigurationManager.ConnectionStrings["AISConn"].ToString()))
        {
            SqlCommand _command = new SqlCommand();
            _command.CommandText = "AIS_inventory_2";
            _command.CommandType = CommandType.StoredProcedure;
            _command.Parameters.AddWithValue("@item", part_number.Text.Trim());
            _command.Parameters.AddWithValue("@vdor", vendor.Text.Trim());
            _command.Parameters.AddWithValue("@mafr", manufacturer.Text.Trim());
            // Material species is only sent here, and is trimmed like the other filters.
            _command.Parameters.AddWithValue("@mats", materialSpecies.Text.Trim());
            _command.Parameters.AddWithValue("@loca", location.Text.Trim());
            _command.Parameters.AddWithValue("@csig", signalCode.Text.Trim());
            _command.Parameters.AddWithValue("@dsca", description.Text.Trim());
            _command.Parameters.AddWithValue("@isExact", GridView_btn1.isExact());
            tmpDT = db.getDataTableWithCmd(ref _command);
            _command.Dispose();
        }
        // This runs after the using block, so the SqlDB wrapper is already disposed. The table is
        // passed by ref, so CorrectTable may change it or swap in another instance, and the caller
        // receives that result.
        code.CorrectTable(ref tmpDT);
        return tmpDT;
    }
    
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!Page.IsPostBack) 
        {
            menu1.setMenu("ais");
        }
        // This is set on every request, postbacks included, since each request builds a new page
        // object.
        GridView_btn1.config = System.Configuration.ConfigurationSettings.AppSettings["nonInventory_field"].ToString();
        GridView_btn1.downloadfile = "noninventory.xls";
        GridView_btn1.getDT += new GridView_btn.getParentDT(getDataTable);
    }
}
