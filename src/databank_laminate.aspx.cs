/*
 * Runs the laminate databank search: getDataTable trims the seven filter text boxes and adds the
 * grid's exact-match flag as parameters of the databank_laminate_2 stored procedure, then returns
 * its rows through the SqlDB helper. On every request, Page_Load gives the grid control its field
 * configuration, download file name, remark text and the getDataTable callback. The menu and the
 * initial sort by vendor are set only on the first load.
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

public partial class databank_laminate : System.Web.UI.Page
{
    private DataTable getDataTable()
    {

        DataTable results = new DataTable();

        using (SqlDB myAPP = new SqlDB(ConfigurationManager.ConnectionStrings["AISConn"].ToString()))
        {
           
            SqlCommand cmd = new SqlCommand();
            cmd.CommandText = "databank_laminate_2";
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.Parameters.AddWithValue("@vendor", vendor.Text.Trim());
            cmd.Parameters.AddWithValue("@manufacturer", manufacturer.Text.Trim());
            cmd.Parameters.AddWithValue("@vendorPN", vendor_part_number.Text.Trim());
            cmd.Parameters.AddWithValue("@coreThickness", core_thickness.Text.Trim());
            cmd.Parameters.AddWithValue("@construction", Construction.Text.Trim());
            // Halogen-free is free text here, not a check box, so whatever the user typed is
            // passed on after trimming.
            cmd.Parameters.AddWithValue("@hf", halogen_free.Text.Trim());
            cmd.Parameters.AddWithValue("@location", location.Text.Trim());   
            cmd.Parameters.AddWithValue("@isExact", GridView_btn1.isExact());
            results = myAPP.getDataTableWithCmd(ref cmd);
            cmd.Dispose();
         }   

        return results;
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!this.IsPostBack)
        {
            this.menu1.setMenu("databank");
            // This sits inside the IsPostBack check, so the sort call happens once when the page
            // is first requested and is not repeated on postbacks.
            this.GridView_btn1.Sorting("vendor", true);
        }
        this.GridView_btn1.config = ConfigurationSettings.AppSettings["databank_laminate_field"].ToString(); 

        this.GridView_btn1.downloadfile = "databank_laminate.xls";//const
        this.GridView_btn1.getDT += new GridView_btn.getParentDT(this.getDataTable);

        this.GridView_btn1.resetRemark(
                        "<li>\"**\" means supplier didn’t provide this data for the item</li>");
    }
}
