/*
 * Sends a first-time visitor straight on to laminate.aspx. A postback to this page stays here and
 * does nothing more.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public class _Default : System.Web.UI.Page
{
    protected HtmlForm form1;
    protected menu menu1;

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            Response.Redirect("laminate.aspx");
        }
    }
}
