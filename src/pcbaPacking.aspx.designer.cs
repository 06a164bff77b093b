public partial class pcbaPacking
{
    protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    protected global::System.Web.UI.ScriptManager ScriptManager1;
    protected global::menu menu1;
    protected global::System.Web.UI.WebControls.TextBox part_number;
    protected global::System.Web.UI.WebControls.TextBox vendor;
    protected global::System.Web.UI.WebControls.TextBox manufacturer;
    protected global::System.Web.UI.WebControls.TextBox location;
    protected global::System.Web.UI.WebControls.TextBox signalCode;
    protected global::System.Web.UI.WebControls.TextBox maf;
    protected global::System.Web.UI.WebControls.CheckBox Option1;
    protected global::System.Web.UI.WebControls.CheckBox Option3;
    protected global::System.Web.UI.WebControls.CheckBox Option4;
    protected global::System.Web.UI.WebControls.CheckBox Option5;
    protected global::System.Web.UI.WebControls.CheckBox Option2F;
    protected global::System.Web.UI.WebControls.TextBox description;
    protected global::GridView_btn GridView_btn1;
}
