public partial class SmdPage
{
    protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    protected global::System.Web.UI.ScriptManager ScriptManager1;
    protected global::menu menu1;
    protected global::System.Web.UI.WebControls.TextBox part_number;
    protected global::System.Web.UI.WebControls.TextBox description;
    protected global::System.Web.UI.WebControls.TextBox materialSpecies;
    protected global::System.Web.UI.WebControls.TextBox manufacturer;
    protected global::System.Web.UI.WebControls.TextBox manufacturer_part_number;
    protected global::System.Web.UI.WebControls.TextBox category;
    protected global::System.Web.UI.WebControls.TextBox signalCode;
    protected global::System.Web.UI.WebControls.TextBox scrapRate;
    protected global::System.Web.UI.WebControls.TextBox customerCode;
    protected global::System.Web.UI.WebControls.TextBox customer_part_number;
    protected global::System.Web.UI.WebControls.TextBox packageStick;
    protected global::System.Web.UI.WebControls.TextBox state;
    protected global::System.Web.UI.WebControls.CheckBox Iu2fCheck;
    protected global::GridView_btn GridView_btn1;
}
