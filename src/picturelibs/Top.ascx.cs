using System;
using System.Web.UI.WebControls;

/// <summary>
///图库顶部栏(picturelibs/Top.ascx)：按相册名称搜索，转到 List.aspx?keywords=
///</summary>
public class picturelibs_Top : System.Web.UI.UserControl
{
    protected TextBox txtKeywords;
    protected Button btnSearch;

    protected void btnSearch_Click(object sender, EventArgs e)
    {
        Response.Redirect("/picturelibs/List.aspx?keywords=" + Server.UrlEncode(txtKeywords.Text.Trim()));
    }
}
