public partial class copperFoil
{
    protected System.Web.UI.HtmlControls.HtmlForm form1;
    protected System.Web.UI.ScriptManager ScriptManager1;
    protected menu menu1;
    protected System.Web.UI.WebControls.TextBox part_number;
    protected System.Web.UI.WebControls.TextBox description;
    protected System.Web.UI.WebControls.TextBox vendor;
    protected System.Web.UI.WebControls.TextBox manufacturer;
    protected System.Web.UI.WebControls.TextBox location;
    protected System.Web.UI.WebControls.TextBox cuThickness;
    protected System.Web.UI.WebControls.TextBox vendorPN;
    protected System.Web.UI.WebControls.TextBox length;
    protected System.Web.UI.WebControls.TextBox width;
    protected System.Web.UI.WebControls.TextBox signalCode;
    protected System.Web.UI.WebControls.TextBox maf;
    protected System.Web.UI.WebControls.CheckBox Iub1Check;
    protected System.Web.UI.WebControls.CheckBox Iub3Check;
    protected System.Web.UI.WebControls.CheckBox Iub4Check;
    protected System.Web.UI.WebControls.CheckBox Iub5Check;
    protected System.Web.UI.WebControls.CheckBox Iu2fCheck;
    protected GridView_btn GridView_btn1;
}
