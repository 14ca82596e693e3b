using System.Web.UI;

/// <summary>网站页脚(inc/PageFooter.ascx)：只有页面标记</summary>
public class inc_PageFooter : UserControl
{
}
