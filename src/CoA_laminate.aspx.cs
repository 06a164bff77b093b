/*
 * Search-and-list page for laminate CoA records. The filter text boxes and the exact-match check
 * box feed one stored procedure, whose table is bound to GridView1 or exported to Excel. The grid
 * is bound on the first request and again by every search, paging and page-size handler, each of
 * which requeries with the current filters. GridView1_DataBound writes the 1-based page number and
 * the page size back into the pager text boxes, and the page handlers read that text to move the
 * page index.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Configuration;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Net.Mail;
using System.Security.Cryptography;

public class CoA_laminate : System.Web.UI.Page
{
    protected HtmlHead Head1;
    protected HtmlForm form1;
    protected ScriptManager ScriptManager1;
    protected menu menu1;
    protected TextBox part_number;
    protected TextBox txCoANo;
    protected TextBox vendor;
    protected TextBox manufacturer;
    protected TextBox vendor_part_number;
    protected TextBox location;
    protected TextBox txDeliveryDate;
    protected TextBox txLotNo;
    protected CheckBox excatMatch;
    protected Button Button1;
    protected Button Button2;
    protected Button reset_btn;
    protected GridView GridView1;
    protected Panel Panel1;
    protected Label Label1;
    protected TextBox currentPage;
    protected Label Label2;
    protected TextBox pageSize;
    protected Label pageInfo;
    protected Button perviousPage;
    protected Button nextPage;

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            menu1.setMenu("CoA");
            BindData();
        }
    }
    private void BindData()
    {
        GridView1.DataSource = getDataTable();
        GridView1.DataBind();
    }
    /// <summary>
    /// Runs the search with trimmed filter text; empty boxes are passed as empty strings, and
    /// isExact carries the check box state. Both the grid and the Excel export call this, so the
    /// export follows the filters currently on the form.
    /// </summary>
    private DataTable getDataTable()
    {
        DataTable dt = new DataTable();
        using (SqlDB db = new SqlDB(ConfigurationManager.ConnectionStrings["DBConnectionString"].ToString()))
        {
            SqlCommand cmd = new SqlCommand();
            cmd.CommandText = "SQM_sp_Query_CoA_laminate";
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.Parameters.AddWithValue("@item", this.part_number.Text.Trim());
            cmd.Parameters.AddWithValue("@CoANo", this.txCoANo.Text.Trim());
            cmd.Parameters.AddWithValue("@vdor", this.vendor.Text.Trim());
            cmd.Parameters.AddWithValue("@mafr", this.manufacturer.Text.Trim());
            cmd.Parameters.AddWithValue("@VendorPN", this.vendor_part_number.Text.Trim());
            cmd.Parameters.AddWithValue("@Location", this.location.Text.Trim());
            cmd.Parameters.AddWithValue("@DeliveryDate", this.txDeliveryDate.Text.Trim());
            cmd.Parameters.AddWithValue("@LotNo", this.txLotNo.Text.Trim());
            cmd.Parameters.AddWithValue("@isExact", this.excatMatch.Checked);
            dt = db.getDataTableWithCmd(ref cmd);
        }
        return dt;
    }        
    /// <summary>
    /// The built-in pager sets the requested index and then requeries, since the grid's DataSource
    /// is not kept between requests.
    /// </summary>
    protected void GridView1_PageIndexChanging(object sender, GridViewPageEventArgs e)
    {
        GridView1.PageIndex = e.NewPageIndex;
        BindData();
    }
    protected void GridView1_RowCommand(object sender, GridViewCommandEventArgs e)
    {

    }
    protected void Button1_Click(object sender, EventArgs e)
    {
        BindData();
    }
    protected void Button2_Click(object sender, EventArgs e)
    {
        // The column setting is read from appSettings under CoA_ccl_field and passed along with
        // the default view of a fresh query.
        string field = ConfigurationSettings.AppSettings["CoA_ccl_field"].ToString();
        code.downloadExcel("CoA_Laminate", field, getDataTable().DefaultView);
    }
    protected void reset_btn_Click(object sender, EventArgs e)
    {
        // Redirecting to the same URL makes a new GET, so IsPostBack is false, the filters return
        // to their markup defaults and the list binds again with those.
        Response.Redirect(Request.Url.AbsoluteUri);
    }
    protected void GridView1_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            e.Row.Attributes.Add("onclick", "trColor(this)");
            e.Row.Attributes.Add("style", "cursor:pointer");
            // RowState is a flags value, so rows in edit or selected state (for example
            // Alternate|Edit) do not match and get no button script.
            if (e.Row.RowState == DataControlRowState.Normal || e.Row.RowState == DataControlRowState.Alternate)
            {
                DataRow row=((DataRowView)e.Row.DataItem).Row;
                string version = row["version"].ToString().Trim();
                string item = row["PN"].ToString().Trim();
                string UPRN = row["UPRN"].ToString().Trim();
                string vendor = row["Vendor"].ToString().Trim();

                ImageButton ibtn_modify=(ImageButton)e.Row.Controls[0].FindControl("ImgbtnModify");
                // Each of PN, version, UPRN and Vendor is JavaScript-string-encoded before it goes
                // inside the quoted arguments. The onclick returns the function's result, which
                // decides whether the button still posts back.
                ibtn_modify.Attributes["onclick"] = "return __doViewLaminateCoA('" + HttpUtility.JavaScriptStringEncode(item) + "','" + HttpUtility.JavaScriptStringEncode(version) + "','" + HttpUtility.JavaScriptStringEncode(UPRN) + "','" + HttpUtility.JavaScriptStringEncode(vendor) + "');";
            }
        }
    }
    /// <summary>
    /// The box holds a 1-based page number, which is turned into a 0-based index and clamped. With
    /// 5 pages, "3" gives index 2 and "9" gives 4, while "0", a negative number or unparsable text
    /// gives 0.
    /// </summary>
    protected void currentPage_TextChanged(object sender, EventArgs e)
    {
        int incept;
        int.TryParse(currentPage.Text, out incept);
        if (incept >= GridView1.PageCount) incept = GridView1.PageCount - 1;
        else if (incept > 0) incept--;
        else if (incept < 0) incept = 0;
        GridView1.PageIndex = incept;
        BindData();
    }
    protected void pageSize_TextChanged(object sender, EventArgs e)
    {
        // TryParse sets size to 0 when the text is not a number, so the check keeps the current
        // size for bad, zero or negative input. The page index is not reset.
        int size = GridView1.PageSize;
        int.TryParse(pageSize.Text, out size);
        if (size > 0) GridView1.PageSize = size;
        BindData();
    }
    protected void perviousPage_Click(object sender, EventArgs e)
    {
        int incept;
        int.TryParse(currentPage.Text, out incept);
        // Subtracting 2 turns the 1-based current page into the 0-based index of the page before
        // it. "3" gives 1 (page 2), and "1" gives -1, which is clamped to 0.
        if (incept > 0) incept-=2;
        if (incept < 0) incept = 0;
        GridView1.PageIndex = incept;
        BindData();
    }
    protected void nextPage_Click(object sender, EventArgs e)
    {
        int incept;
        // The 1-based current page equals the 0-based index of the next page, so "3" gives index 3
        // (page 4). On the last page, "5" of 5 is clamped back to index 4.
        int.TryParse(currentPage.Text, out incept);
        if (incept >= GridView1.PageCount) incept = GridView1.PageCount - 1;
        GridView1.PageIndex = incept;
        BindData();
    }
    protected void GridView1_DataBound(object sender, EventArgs e)
    {
        // The pager panel shows only when there is more than one page, and its text boxes are what
        // the page handlers above read.
        if (GridView1.PageCount>1)
        {
            Panel1.Visible = true;
            int page = GridView1.PageIndex + 1;
            currentPage.Text = page.ToString();
            pageSize.Text = GridView1.PageSize.ToString();
            pageInfo.Text = "Page " + page + " of " + GridView1.PageCount.ToString(); 
        }
        else{
            Panel1.Visible = false;
        }
    }
}
