public partial class databank_laminate
{
    protected System.Web.UI.HtmlControls.HtmlForm form1;
    protected System.Web.UI.ScriptManager ScriptManager1;
    protected menu menu1;
    protected System.Web.UI.WebControls.TextBox vendor;
    protected System.Web.UI.WebControls.TextBox manufacturer;
    protected System.Web.UI.WebControls.TextBox vendor_part_number;
    protected System.Web.UI.WebControls.TextBox core_thickness;
    protected System.Web.UI.WebControls.TextBox Construction;
    protected System.Web.UI.WebControls.TextBox halogen_free;
    protected System.Web.UI.WebControls.TextBox location;
    protected GridView_btn GridView_btn1;
}
