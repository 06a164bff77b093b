/*
 * Serves a filtered query page over the AIS_productionConsumables_2 stored procedure. Page_Load
 * configures the GridView_btn control on each request and registers getDataTable for its getDT
 * event. getDataTable binds the category, size, color, brand, model and account-code boxes among
 * others, reads rows through SqlDB on AISConn, then passes the table through code.CorrectTable
 * before returning it.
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

public class productionConsumables : System.Web.UI.Page
{
    protected HtmlForm form1;
    protected ScriptManager ScriptManager1;
    protected menu menu1;
    protected TextBox part_number;
    protected TextBox description;
    protected TextBox mainCategory;
    protected TextBox category;
    protected TextBox subCategory;
    protected TextBox subCategoryCN;
    protected TextBox acCode;
    protected TextBox acCodeDescription;
    protected TextBox signalCode;
    protected TextBox size;
    protected TextBox color;
    protected TextBox brand;
    protected TextBox model;
    protected GridView_btn GridView_btn1;

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
            menu1.setMenu("ais");
        GridView_btn1.config = ConfigurationSettings.AppSettings["productionConsumables_field"].ToString();
        GridView_btn1.downloadfile = "productionConsumables.xls";
        // Needed on every request, since the subscription belongs to this request's page object.
        GridView_btn1.getDT += new GridView_btn.getParentDT(getDataTable);
    }

    private DataTable getDataTable()
    {
        DataTable dt = new DataTable();
        using (SqlDB objSqlDB = new SqlDB(ConfigurationManager.ConnectionStrings["AISConn"].ToString()))
        {
            SqlCommand cmd = new SqlCommand();
            cmd.CommandText = "AIS_productionConsumables_2";
            cmd.CommandType = CommandType.StoredProcedure;
            // Only the part number is declared as NVarChar and trimmed; the other boxes go through
            // AddWithValue untrimmed, so ' red' reaches @colr with its leading space.
            cmd.Parameters.Add(new SqlParameter("@item", SqlDbType.NVarChar)).Value = part_number.Text.Trim(); ;
            cmd.Parameters.AddWithValue("@dsca", description.Text);
            cmd.Parameters.AddWithValue("@matg", mainCategory.Text);
            cmd.Parameters.AddWithValue("@catg", category.Text);
            cmd.Parameters.AddWithValue("@satg", subCategory.Text);
            cmd.Parameters.AddWithValue("@satc", subCategoryCN.Text);
            cmd.Parameters.AddWithValue("@size", size.Text);
            cmd.Parameters.AddWithValue("@colr", color.Text);
            cmd.Parameters.AddWithValue("@brnd", brand.Text);
            cmd.Parameters.AddWithValue("@mdel", model.Text);
            cmd.Parameters.AddWithValue("@accd", acCode.Text);
            cmd.Parameters.AddWithValue("@acde", acCodeDescription.Text);
            cmd.Parameters.AddWithValue("@csig", signalCode.Text);
            // Unlike the other AIS query pages, this page sends no check-box flags, vendor or
            // location.
            cmd.Parameters.AddWithValue("@isExact", GridView_btn1.isExact());
            dt = objSqlDB.getDataTableWithCmd(ref cmd);
            cmd.Dispose();
        }
        // Runs after the using block has disposed SqlDB; dt is passed by ref, so CorrectTable may
        // replace the table that is returned.
        code.CorrectTable(ref dt);
        return dt;
    }
}
