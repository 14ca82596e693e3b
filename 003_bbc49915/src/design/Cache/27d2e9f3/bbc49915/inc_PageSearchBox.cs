using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

/// <summary>The home page's search box (inc/PageSearchBox.ascx): searches the merchant directory by name.</summary>
public class inc_PageSearchBox : UserControl
{
    protected TextBox txtKeywords;

    protected void btnSearch_Click(object sender, EventArgs e)
    {
        Response.Redirect("~/Company/ShopList.aspx?keywords=" + HttpUtility.UrlEncode(txtKeywords.Text));
    }
}
