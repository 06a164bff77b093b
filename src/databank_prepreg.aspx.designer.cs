public partial class databank_prepreg
{
    protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    protected global::System.Web.UI.ScriptManager ScriptManager1;
    protected global::menu menu1;
    protected global::System.Web.UI.WebControls.TextBox vendor;
    protected global::System.Web.UI.WebControls.TextBox manufacturer;
    protected global::System.Web.UI.WebControls.TextBox vendor_part_number;
    protected global::System.Web.UI.WebControls.TextBox rc;
    protected global::System.Web.UI.WebControls.TextBox type;
    protected global::System.Web.UI.WebControls.TextBox halogen_free;
    protected global::System.Web.UI.WebControls.TextBox location;
    protected global::GridView_btn GridView_btn1;
}
