using System.Web.UI;

/// <summary>The site footer (inc/PageFooter.ascx): markup only.</summary>
public class inc_PageFooter : UserControl
{
}
