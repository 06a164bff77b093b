public partial class GridView_btn
{
    protected global::System.Web.UI.WebControls.CheckBox excatMatch;
    protected global::System.Web.UI.WebControls.Button Button1;
    protected global::System.Web.UI.WebControls.Button Button2;
    protected global::System.Web.UI.WebControls.Button reset_btn;
    protected global::System.Web.UI.WebControls.Panel remarkX;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl remarkDIV;
    protected global::System.Web.UI.WebControls.GridView GridView1;
    protected global::System.Web.UI.WebControls.Panel Panel1;
    protected global::System.Web.UI.WebControls.Label Label1;
    protected global::System.Web.UI.WebControls.TextBox currentPage;
    protected global::System.Web.UI.WebControls.Label Label2;
    protected global::System.Web.UI.WebControls.TextBox pageSize;
    protected global::System.Web.UI.WebControls.Label pageInfo;
    protected global::System.Web.UI.WebControls.Button perviousPage;
    protected global::System.Web.UI.WebControls.Button nextPage;
}
