using System;
using System.Web.UI.WebControls;

/// <summary>Top bar of the picture library (picturelibs/Top.ascx): album-name search, sends to List.aspx?keywords=.</summary>
public class picturelibs_Top : System.Web.UI.UserControl
{
    protected TextBox txtKeywords;
    protected Button btnSearch;

    protected void btnSearch_Click(object sender, EventArgs e)
    {
        Response.Redirect("/picturelibs/List.aspx?keywords=" + Server.UrlEncode(txtKeywords.Text.Trim()));
    }
}
