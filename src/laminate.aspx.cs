/*
 * Serves the laminate search and is where the default page redirects. getDataTable sends sixteen
 * trimmed text filters, five check-box flags and the grid's isExact value to AIS_laminate_3. The
 * grid invokes it through its getDT event and is the only caller. Page_Load sets the menu and adds
 * a remark only on the first load. On every request it gives the grid the laminate_field columns,
 * laminate.xls and the handler.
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

public class laminate : System.Web.UI.Page
{
    protected HtmlForm form1;
    protected ScriptManager ScriptManager1;
    protected menu menu1;
    protected TextBox part_number;
    protected TextBox description;
    protected TextBox vendor;
    protected TextBox manufacturer;
    protected TextBox vendor_part_number;
    protected TextBox core_thickness;
    protected TextBox Construction;
    protected TextBox dim_fill;
    protected TextBox dim_warp;
    protected TextBox with_logo;
    protected TextBox zbc;
    protected TextBox halogen_free;
    protected TextBox copper_thickness;
    protected TextBox copper_treatment;
    protected TextBox location;
    protected TextBox signal_code;
    protected TextBox maf;
    protected CheckBox Iub1CheckBox;
    protected CheckBox Iub3CheckBox;
    protected CheckBox Iub4CheckBox;
    protected CheckBox Iub5CheckBox;
    protected CheckBox Iu2fCheckBox;
    protected GridView_btn GridView_btn1;

    private DataTable getDataTable()
    {
        DataTable dt = new DataTable();
        // The using block disposes the helper however the query ends. Exceptions are not caught
        // here.
        using (SqlDB sqldb = new SqlDB(ConfigurationManager.ConnectionStrings["AISConn"].ToString()))
        {
            SqlCommand cmd = new SqlCommand();
            cmd.CommandText = "AIS_laminate_3";
            cmd.CommandType = CommandType.StoredProcedure;

            cmd.Parameters.AddWithValue("@item", part_number.Text.Trim());
            cmd.Parameters.AddWithValue("@vdor", vendor.Text.Trim());
            cmd.Parameters.AddWithValue("@vdpn", vendor_part_number.Text.Trim());
            cmd.Parameters.AddWithValue("@dwar", dim_warp.Text.Trim());
            cmd.Parameters.AddWithValue("@cons", Construction.Text.Trim());
            cmd.Parameters.AddWithValue("@dctk", core_thickness.Text.Trim());
            cmd.Parameters.AddWithValue("@dfil", dim_fill.Text.Trim());
            cmd.Parameters.AddWithValue("@wlog", with_logo.Text.Trim());
            cmd.Parameters.AddWithValue("@czbc", zbc.Text.Trim());
            cmd.Parameters.AddWithValue("@hal3", halogen_free.Text.Trim());
            cmd.Parameters.AddWithValue("@cutk", copper_thickness.Text.Trim());
            cmd.Parameters.AddWithValue("@cutr", copper_treatment.Text.Trim());          
            cmd.Parameters.AddWithValue("@mafr", manufacturer.Text.Trim());
            cmd.Parameters.AddWithValue("@loca", location.Text.Trim());
            cmd.Parameters.AddWithValue("@mafa", maf.Text.Trim());
            cmd.Parameters.AddWithValue("@csig", signal_code.Text.Trim());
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
        if (!IsPostBack)
        {
            menu1.setMenu("ais");
            // addRemark runs only on the first request, so a postback does not add the same list
            // item a second time from this page.
            GridView_btn1.addRemark("<li>\"--\" means no relative item found in databank</li>");
        }
        // These three lines run on every request. The handler attached here belongs to this
        // request's page instance only.
        GridView_btn1.config = ConfigurationSettings.AppSettings["laminate_field"].ToString();        
        GridView_btn1.downloadfile = "laminate.xls";
        GridView_btn1.getDT += new GridView_btn.getParentDT(getDataTable);        
    }
}
