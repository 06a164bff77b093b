/*
 * Runs the adhesive query for this page through the shared GridView_btn1 control. On every
 * request, Page_Load gives the control the adhesive_field setting, the adhesive.xls download name
 * and getDataTable as its getDT handler. When getDataTable is called, it reads the filter text
 * boxes, the five option checkboxes and the control's isExact flag. It passes them to the
 * AIS_adhesive_2 stored procedure over the AISConn connection and returns the rows.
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

public partial class adhesive : System.Web.UI.Page
{
    private DataTable getDataTable()
    {
        DataTable tmpDT = new DataTable();

        // The using block disposes the SqlDB wrapper when the call ends or throws. If AISConn is
        // absent, the indexer yields null and ToString throws NullReferenceException.
        using (SqlDB db = new SqlDB(System.Configuration.ConfigurationManager.ConnectionStrings["AISConn"].ToString()))
        {
            SqlCommand _command = new SqlCommand();
            _command.CommandText = "AIS_adhesive_2";
            _command.CommandType = CommandType.StoredProcedure;

            // These parameters are NVarChar with no size set, so the size follows the trimmed
            // value. For example, "  A12 " is sent as "A12", and an empty box is sent as an empty
            // string.
            _command.Parameters.Add(new SqlParameter("@item", SqlDbType.NVarChar)).Value = part_number.Text.Trim();
            _command.Parameters.Add(new SqlParameter("@mafr", SqlDbType.NVarChar)).Value = manufacturer.Text.Trim();
            _command.Parameters.Add(new SqlParameter("@mafa", SqlDbType.NVarChar)).Value = maf.Text.Trim();
            _command.Parameters.Add(new SqlParameter("@vdpn", SqlDbType.NVarChar)).Value = vendor_part_number.Text.Trim();
            _command.Parameters.Add(new SqlParameter("@dthi", SqlDbType.NVarChar)).Value = filmThickness.Text.Trim();
            _command.Parameters.Add(new SqlParameter("@dmtd", SqlDbType.NVarChar)).Value = dimWidth.Text.Trim();
            _command.Parameters.Add(new SqlParameter("@dmmd", SqlDbType.NVarChar)).Value = dimLength.Text.Trim();
            _command.Parameters.Add(new SqlParameter("@hal3", SqlDbType.NVarChar)).Value = halogenFree.Text.Trim();
            _command.Parameters.Add(new SqlParameter("@vdor", SqlDbType.NVarChar)).Value = vendor.Text.Trim();
            _command.Parameters.Add(new SqlParameter("@loca", SqlDbType.NVarChar)).Value = location.Text.Trim();
            _command.Parameters.Add(new SqlParameter("@csig", SqlDbType.NVarChar)).Value = signalCode.Text.Trim();
            // A checked box sends "Y" and an unchecked one sends an empty string, never null or
            // false.
            _command.Parameters.Add(new SqlParameter("@iub1", SqlDbType.NVarChar)).Value = (Option1.Checked == true) ? "Y" : "";
            _command.Parameters.Add(new SqlParameter("@iub3", SqlDbType.NVarChar)).Value = (Option3.Checked == true) ? "Y" : "";
            _command.Parameters.Add(new SqlParameter("@iub4", SqlDbType.NVarChar)).Value = (Option4.Checked == true) ? "Y" : "";
            _command.Parameters.Add(new SqlParameter("@iub5", SqlDbType.NVarChar)).Value = (Option5.Checked == true) ? "Y" : "";
            _command.Parameters.Add(new SqlParameter("@iu2f", SqlDbType.NVarChar)).Value = (Option2F.Checked == true) ? "Y" : "";
            _command.Parameters.AddWithValue("@dsca", description.Text.Trim());
            _command.Parameters.AddWithValue("@isExact", GridView_btn1.isExact());
            // The command is passed by ref, so the Dispose below acts on whatever _command refers
            // to after this call.
            tmpDT = db.getDataTableWithCmd(ref _command);
            _command.Dispose();
        }

        return tmpDT;
    }
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!Page.IsPostBack) 
        {
            menu1.setMenu("ais");
        }
        // A new page object is built for each request, so the config, the file name and the
        // handler are set on postbacks too. Only the menu setup is limited to the first load.
        GridView_btn1.config = System.Configuration.ConfigurationSettings.AppSettings["adhesive_field"].ToString();
        GridView_btn1.downloadfile = "adhesive.xls";
        GridView_btn1.getDT += new GridView_btn.getParentDT(getDataTable);
    }
}
