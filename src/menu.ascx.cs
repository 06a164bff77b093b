/*
 * Drives the shared menu user control. On the first request Page_Load takes the current page's
 * file name from the request path, marks the matching entry in one of four drop-down lists through
 * setSelect and hides logout for anonymous users. Host pages call setMenu to mark a tab and show
 * its panel, and setRemark to place the remark panel. Drop-down changes redirect to the chosen
 * value.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public class menu : System.Web.UI.UserControl
{
    protected HtmlGenericControl li_ais;
    protected HyperLink lnk_ais;
    protected HtmlGenericControl li_databank;
    protected HyperLink lnk_databank;
    protected HtmlGenericControl li_iqc;
    protected HyperLink lnk_iqc;
    protected HtmlGenericControl li_CoA;
    protected HyperLink lnk_CoA;
    protected HtmlGenericControl li_upload;
    protected HyperLink lnk_upload;
    protected HtmlGenericControl li_logout;
    protected LinkButton lnk_logout;
    protected Panel AISPanel;
    protected DropDownList DropDownList1;
    protected Panel remarkX;
    protected Panel DatabankPanel;
    protected DropDownList DropDownList2;
    protected Panel IQCPanel;
    protected DropDownList DropDownList3;
    protected Panel CoAPanel;
    protected DropDownList DropDownList4;

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            // Worked example: '/app/tools.aspx' gives start 4+1=5 and end 10, so Substring(5, 10)
            // returns 'tools.aspx'; if there is no slash, start stays 0.
            string dir = Request.Path;
            int start = dir.LastIndexOf("/");
            int end = dir.LastIndexOf(".aspx");
            if (start >= 0)
                start++;
            else
                start = 0;
            // The length end + 5 - start keeps the five-character '.aspx' suffix, so page_name can
            // be compared with the list values in setSelect. The path must contain '.aspx';
            // otherwise end is -1, the length can go negative, and Substring throws.
            string page_name = dir.Substring(start, end + 5 - start);
            setSelect(page_name);
            if (!(this.Page.User.Identity.IsAuthenticated))
                li_logout.Visible = false;
        }
    }

    protected void DropDownList1_SelectedIndexChanged(object sender, EventArgs e)
    {
        // The sender cast lets this one handler serve any drop-down; Response.Redirect ends the
        // current response.
        DropDownList d = (DropDownList)sender;
        Response.Redirect(d.SelectedValue);
    }

    public void setSelect(string page_name)
    {
        // Lists are searched in order from 1 to 4, and the search stops at the first value equal
        // to page_name ignoring case, so only one item is marked red; with no match, nothing
        // changes.
        bool found = false;
        foreach (ListItem li in DropDownList1.Items)
        {
            if (li.Value.ToLower() == page_name.ToLower())
            {
                li.Selected = true;
                li.Attributes.Add("style", "color:red");
                found = true;
                break;
            }
        }
        if (!found)
        {
            foreach (ListItem li in DropDownList2.Items)
            {
                if (li.Value.ToLower() == page_name.ToLower())
                {
                    li.Selected = true;
                    li.Attributes.Add("style", "color:red");
                    found = true;
                    break;
                }
            }
        }
        if (!found)
        {
            foreach (ListItem li in DropDownList3.Items)
            {
                if (li.Value.ToLower() == page_name.ToLower())
                {
                    li.Selected = true;
                    li.Attributes.Add("style", "color:red");
                    found = true;
                    break;
                }
            }
        }
        if (!found)
        {
            foreach (ListItem li in DropDownList4.Items)
            {
                if (li.Value.ToLower() == page_name.ToLower())
                {
                    li.Selected = true;
                    li.Attributes.Add("style", "color:red");
                    break;
                }
            }
        }
    }

    public void setRemark (Panel p)
    {
        // Looks up remarkX by ID, makes it visible, and adds it as a child of the caller's panel
        // p.
        this.FindControl("remarkX").Visible = true;
        p.Controls.Add(this.FindControl("remarkX"));
    }

    public void setMenu(string type)
    { 
        // The AIS, IQC and Databank panels are hidden first, so only the chosen section's panel
        // shows; 'upload' marks its tab without showing a panel, and an unknown type marks no tab.
        AISPanel.Visible = IQCPanel.Visible = DatabankPanel.Visible = false;
        switch (type.ToLower())
        {
            case "ais":
                li_ais.Attributes.Add("class","selected");
                AISPanel.Visible = true; 
                break;
            case "iqc":
                li_iqc.Attributes.Add("class","selected");
                IQCPanel.Visible = true; 
                break;
            case "databank":
                li_databank.Attributes.Add("class", "selected");
                DatabankPanel.Visible = true; 
                break;
            case "upload":
                li_upload.Attributes.Add("class", "selected"); 
                break;
            case "coa":
                li_CoA.Attributes.Add("class", "selected");
                CoAPanel.Visible = true; 
                break;
            default:
                break;
        }
    }
    protected void lnk_logout_Click(object sender, EventArgs e)
    {
        // Signing out removes the forms authentication ticket before the redirect to default.aspx.
        FormsAuthentication.SignOut();
        Response.Redirect("default.aspx");
    }
    protected void DropDownList4_SelectedIndexChanged(object sender, EventArgs e)
    {
        DropDownList d = (DropDownList)sender;
        Response.Redirect(d.SelectedValue);
    }
}
