using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

/// <summary>首页搜索框(inc/PageSearchBox.ascx)：按名称搜索商家名录</summary>
public class inc_PageSearchBox : UserControl
{
    protected TextBox txtKeywords;

    protected void btnSearch_Click(object sender, EventArgs e)
    {
        Response.Redirect("~/Company/ShopList.aspx?keywords=" + HttpUtility.UrlEncode(txtKeywords.Text));
    }
}
