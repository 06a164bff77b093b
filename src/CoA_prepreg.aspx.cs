/*
 * Searches prepreg CoA records through a stored procedure filtered by the text boxes, shows them
 * in a paged GridView and exports the same result to Excel. Every handler that changes filters or
 * paging ends in BindData, which re-runs the query and rebinds the grid. GridView1_DataBound then
 * writes the 1-based page number and the page size back into the pager text boxes. The pager
 * handlers parse those boxes on the next postback, so the boxes act as the shared paging state.
 * Each data row also gets a client-side handler that passes its PN, version, UPRN and Vendor to a
 * script function.
 */
#region

using System;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

#endregion

public class CoA_prepreg : Page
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

    /// <summary>
    /// Binds only on the first GET request; on postbacks the grid is restored from view state, and
    /// the event handlers rebind whenever filters or paging change.
    /// </summary>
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
    /// Each filter box is trimmed and sent as a parameter, so an empty box arrives as an empty
    /// string; the stored procedure decides how empty values and exact matching are applied. The
    /// SqlDB is disposed when the using block ends, but the filled DataTable is returned.
    /// </summary>
    private DataTable getDataTable()
    {
        DataTable dt = new DataTable();
        using (SqlDB sqlDB = new SqlDB(ConfigurationManager.ConnectionStrings["DBConnectionString"].ToString()))
        {
            SqlCommand cmd = new SqlCommand();
            cmd.CommandText = "SQM_sp_Query_CoA_perperg";
            cmd.CommandType = CommandType.StoredProcedure;

            cmd.Parameters.AddWithValue("@item", part_number.Text.Trim());
            cmd.Parameters.AddWithValue("@CoANo", txCoANo.Text.Trim());
            cmd.Parameters.AddWithValue("@vdor", vendor.Text.Trim());
            cmd.Parameters.AddWithValue("@mafr", manufacturer.Text.Trim());
            cmd.Parameters.AddWithValue("@VendorPN", vendor_part_number.Text.Trim());
            cmd.Parameters.AddWithValue("@Location", location.Text.Trim());
            cmd.Parameters.AddWithValue("@DeliveryDate", txDeliveryDate.Text.Trim());
            cmd.Parameters.AddWithValue("@LotNo", txLotNo.Text.Trim());
            cmd.Parameters.AddWithValue("@isExact", excatMatch.Checked);

            dt = sqlDB.getDataTableWithCmd(ref cmd);
        }
        return dt;
    }

    protected void GridView1_PageIndexChanging(object sender, GridViewPageEventArgs e)
    {
        // The new index must be set before BindData, otherwise the rebind renders the old page
        // again.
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
        // The export re-runs the query with the current filter boxes instead of reading the grid,
        // so it holds every matching row rather than only the page on screen; the column setting
        // comes from the CoA_prepreg_field app setting.
        string field = ConfigurationSettings.AppSettings["CoA_prepreg_field"].ToString();
        code.downloadExcel("CoA_Prepreg", field, getDataTable().DefaultView);
    }

    protected void reset_btn_Click(object sender, EventArgs e)
    {
        // Redirecting to the same URL makes the next request a fresh GET, which drops the posted
        // filter values and paging state, so Page_Load binds again with IsPostBack false.
        Response.Redirect(Request.Url.AbsoluteUri);
    }

    protected void GridView1_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            e.Row.Attributes.Add("onclick", "trColor(this)");
            e.Row.Attributes.Add("style", "cursor:pointer");
            // Rows whose state combines flags such as Edit or Selected compare unequal to both
            // values and are skipped.
            if (e.Row.RowState == DataControlRowState.Normal || e.Row.RowState == DataControlRowState.Alternate)
            {
                DataRow dr = ((DataRowView)e.Row.DataItem).Row;

                string version = dr["version"].ToString().Trim();
                string Pn = dr["PN"].ToString().Trim();
                string UPRN = dr["UPRN"].ToString().Trim();
                string Vendor = dr["Vendor"].ToString().Trim();

                ImageButton imgbtnModify = (ImageButton)e.Row.Controls[0].FindControl("ImgbtnModify");
                // Each value is JavaScript-string-encoded because it sits inside single-quoted
                // literals of the onclick script; the script function's return value decides
                // whether the image button's own click goes ahead.
                imgbtnModify.Attributes["onclick"] = "return __doViewPrepregCoA('" + HttpUtility.JavaScriptStringEncode(Pn) + "','" + HttpUtility.JavaScriptStringEncode(version) + "','" + HttpUtility.JavaScriptStringEncode(UPRN) + "','" + HttpUtility.JavaScriptStringEncode(Vendor) + "');";
            }
        }
    }

    protected void currentPage_TextChanged(object sender, EventArgs e)
    {
        int pageIndex = 0;
        int.TryParse(currentPage.Text, out pageIndex);
        // The box holds a 1-based page number. With 3 pages: "2" gives index 1, "9" is clamped to
        // 2, and "0", a negative number or non-numeric text (TryParse yields 0) gives index 0.
        if (pageIndex >= GridView1.PageCount)
            pageIndex = GridView1.PageCount - 1;
        else if (pageIndex > 0)
            pageIndex -= 1;
        else if (pageIndex < 0)
            pageIndex = 0;
        GridView1.PageIndex = pageIndex;
        BindData();
    }

    //当前页显示记录条数
    protected void pageSize_TextChanged(object sender, EventArgs e)
    {
        int newSize = GridView1.PageSize;
        // int.TryParse sets newSize to 0 when parsing fails, so the starting value is not kept by
        // itself; the check below keeps the current PageSize for bad or non-positive input, and
        // the grid is rebound either way.
        int.TryParse(pageSize.Text, out newSize);
        if (newSize > 0) GridView1.PageSize = newSize;
        BindData();
    }

    /// <summary>
    /// 上一页
    /// </summary>
    protected void perviousPage_Click(object sender, EventArgs e)
    {
        int pageIndex = 0;
        int.TryParse(currentPage.Text, out pageIndex);
        // Because the box is 1-based, subtracting 2 gives the previous page's 0-based index: "3"
        // becomes 1 (page 2), and "1" becomes -1, which the next line clamps to 0.
        if (pageIndex > 0) pageIndex = pageIndex - 2;
        if (pageIndex < 0) pageIndex = 0;
        GridView1.PageIndex = pageIndex;
        BindData();
    }
    /// <summary>
    /// 下一页
    /// </summary>
    protected void nextPage_Click(object sender, EventArgs e)
    {
        int pageIndex = 0;
        int.TryParse(currentPage.Text, out pageIndex);
        // A 1-based number used directly as a 0-based index is already the following page: "2"
        // gives index 2 (page 3). On the last page, "3" of 3 pages is clamped to PageCount - 1 =
        // 2.
        if (pageIndex >= GridView1.PageCount)
            pageIndex = GridView1.PageCount - 1;
        GridView1.PageIndex = pageIndex;
        BindData();
    }

    protected void GridView1_DataBound(object sender, EventArgs e)
    {
        // The pager panel appears only when there is more than one page, and the values written
        // here are what the pager handlers read back on the next postback.
        if (GridView1.PageCount > 1)
        {
            Panel1.Visible = true;
            int curPage = GridView1.PageIndex + 1;
            currentPage.Text = curPage.ToString();
            pageSize.Text = GridView1.PageSize.ToString();
            pageInfo.Text = "Page " + curPage + " of " + GridView1.PageCount.ToString();
        }
        else
        {
            Panel1.Visible = false;
        }
    }

}
