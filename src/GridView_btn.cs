/*
 * A reusable search-result grid. The hosting page supplies three things: the column spec through
 * config, the export file name through downloadfile, and the rows through the getDT event, which
 * getDV raises each time data is needed. getDV sorts the returned table by the column and
 * direction kept in ViewState, and loadGV binds that view. Paging, sorting, search and page-size
 * actions each rebind from a fresh query. The host must set config and attach getDT on every
 * request before this control's Load, because neither is kept between postbacks.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Data;
using System.Data.SqlClient;

public partial class GridView_btn : System.Web.UI.UserControl
{
    /// <summary>
    /// Invoking getDT calls the host's handler, and getDV sorts the table that handler returns. If
    /// no handler is attached, the call throws.
    /// </summary>
    public delegate DataTable getParentDT();
    public event getParentDT getDT;
    public string config;
    public string downloadfile;
    /// <summary>
    /// Columns are added and the first bind is made only on the first request. On postbacks, only
    /// the event handlers below rebind.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            code.setColumn(config, ref GridView1);
            loadGV();
        }
    }
    public void hideRemark() 
    {
        remarkX.Visible = false;
    }
    /// <summary>
    /// Fills remarkDIV with two fixed list items followed by newLIs. newLIs is inserted as markup,
    /// so it must already be li elements.
    /// </summary>
    public void addRemark(string newLIs) 
    {
        HtmlGenericControl remark = (HtmlGenericControl)this.FindControl("remarkDIV");
        string pretext = "Remark:<br /><ol><li>If shelf life is 0, that's mean Store no need to control FIFO for the material.</li><li>If Shelf life is >0, but MRA is 0, shelf life will be calculated from \"Receiving Date\" or \"Shipping Date\" for the material;<br />That's mean store should input \"Receiving Date\" or \"Shipping Date\" into \"Manufacturing Date\" on FIFO Label instead of MD.</li>" + newLIs + "</ol>";
        remark.InnerHtml = pretext;
    }
    /// <summary>
    /// Unlike addRemark, this replaces the whole list with LIs alone.
    /// </summary>
    public void resetRemark(string LIs)
    {
        HtmlGenericControl remark = (HtmlGenericControl)this.FindControl("remarkDIV");
        string pretext = "Remark:<br /><ol>" + LIs + "</ol>";
        remark.InnerHtml = pretext;
    }
    public bool isExact() 
    {
        return excatMatch.Checked;
    }
    public void loadGV()
    {
        DataView dv = getDV();
        GridView1.DataSource = dv;
        GridView1.DataBind();
        dv.Dispose();
    }
    protected void GridView1_DataBound(object sender, EventArgs e)
    {
        // With a single page the pager panel is hidden. Otherwise the boxes show the 1-based page
        // number and the size: PageIndex 1 of 4 pages shows 2 and "Page 2 of 4".
        if (GridView1.PageCount > 1)
        {
            Panel1.Visible = true;
            int currentPageIndexPlus = GridView1.PageIndex + 1;
            currentPage.Text = currentPageIndexPlus.ToString();
            pageSize.Text = GridView1.PageSize.ToString();
            
            pageInfo.Text = "Page " + currentPageIndexPlus + " of " + GridView1.PageCount.ToString();
        }
        else
            Panel1.Visible = false;
    }
    /// <summary>
    /// When no sort is stored yet, the first returned column is chosen, descending. A host that
    /// calls Sorting before this runs overrides that default.
    /// </summary>
    public DataView getDV()
    {
        DataTable dt = getDT();
        DataView dv = dt.DefaultView;
        if (ViewState["_sort"] == null)
        {
            ViewState["_sort"] = dt.Columns[0].ColumnName;
            ViewState["_asc"] = false;
        }
        dv.Sort = string.Format("{0} {1}", ViewState["_sort"], ((bool)ViewState["_asc"]) ? "asc" : "desc");
        dt.Dispose();
        return dv;
}
        public void Sorting(string sort, bool asc)
        {
            ViewState["_sort"] = sort;
            ViewState["_asc"] = asc;
        }
        protected void GridView1_PageIndexChanging(object sender, GridViewPageEventArgs e)
        {
            GridView1.PageIndex = e.NewPageIndex;
            loadGV();
        }
        protected void GridView1_Sorting(object sender, GridViewSortEventArgs e)
        {
            // Clicking the column already sorted flips the direction, while a different column
            // starts ascending.
            if ((string)ViewState["_sort"] == e.SortExpression)
                ViewState["_asc"] = !(bool)ViewState["_asc"];
            else
                ViewState["_asc"] = true;
            ViewState["_sort"] = e.SortExpression;
            loadGV();
        }
        protected void GridView1_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            if (e.Row.RowType == DataControlRowType.DataRow)
            {
                e.Row.Attributes.Add("onclick", "trColor(this)");
                e.Row.Attributes.Add("style", "cursor:pointer");
            }
        }
        protected void Button1_Click(object sender, EventArgs e)
        {
            loadGV();
        }
        protected void Button2_Click(object sender, EventArgs e)
        {
            // Exports the whole sorted view with the same column spec, not just the current page.
            code.downloadExcel(downloadfile, config, getDV());
        }
        protected void reset_btn_Click(object sender, EventArgs e)
        {
            // Redirecting to the same address starts a non-postback request, so sort, paging and
            // view state return to their initial values.
            Response.Redirect(Request.Url.AbsoluteUri); 
        }
        protected void currentPage_TextChanged(object sender, EventArgs e)
        {
            int currentPageIndex = 0;
            int.TryParse(currentPage.Text,out currentPageIndex);
            // The box holds a 1-based number. With 3 pages, 5 becomes index 2 and 2 becomes index
            // 1. 0, negatives and unparsable text become 0.
            if (currentPageIndex >= GridView1.PageCount) currentPageIndex = GridView1.PageCount - 1;
            else if (currentPageIndex > 0) currentPageIndex--;
            else if (currentPageIndex < 0) currentPageIndex = 0;
            GridView1.PageIndex = currentPageIndex;
            loadGV();
        }
        protected void pageSize_TextChanged(object sender, EventArgs e)
        {
            int size = GridView1.PageSize;
            // TryParse sets size to 0 when parsing fails, so non-numeric and non-positive input
            // both leave the page size unchanged.
            int.TryParse(pageSize.Text, out size);
            if (size > 0) GridView1.PageSize = size;
            loadGV();
        }
        protected void perviousPage_Click(object sender, EventArgs e)
        {
            int currentPageIndex = 0;
            int.TryParse(currentPage.Text, out currentPageIndex);
            // The box is 1-based, so subtracting 2 gives the previous zero-based index: 3 becomes
            // 1 (page 2), while 1 becomes -1 and is raised to 0.
            if (currentPageIndex > 0) currentPageIndex -= 2;
            if (currentPageIndex < 0) currentPageIndex = 0;
            GridView1.PageIndex = currentPageIndex;
            loadGV();
        }
        protected void nextPage_Click(object sender, EventArgs e)
        {
            int currentPageIndex = 0;
            int.TryParse(currentPage.Text, out currentPageIndex);
            // The 1-based number is already the next zero-based index: 2 becomes index 2 (page 3).
            // On the last page it is held at PageCount - 1.
            if (currentPageIndex >= GridView1.PageCount) currentPageIndex = GridView1.PageCount - 1;
            GridView1.PageIndex = currentPageIndex;
            loadGV();
        }
    }
