public partial class nonInventory
{
    protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    protected global::System.Web.UI.ScriptManager ScriptManager1;
    protected global::menu menu1;
    protected global::System.Web.UI.WebControls.TextBox part_number;
    protected global::System.Web.UI.WebControls.TextBox vendor;
    protected global::System.Web.UI.WebControls.TextBox manufacturer;
    protected global::System.Web.UI.WebControls.TextBox materialSpecies;
    protected global::System.Web.UI.WebControls.TextBox location;
    protected global::System.Web.UI.WebControls.TextBox signalCode;
    protected global::System.Web.UI.WebControls.TextBox description;
    protected global::GridView_btn GridView_btn1;
}
