/*
 * Admin master page that ends the response for non-admin requests during Init, sends the quit
 * button to the site home page, and reads the left-menu layout from admini/MenuConfigs.xml.
 * GetDataSourceByID builds one LeftMenu per group node of each matching menu, and URLIsInID reuses
 * it to check whether a URL is one of those items. Each call loads the XML file again, with no
 * caching.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Profile;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Xml;

public partial class Admin_MasterPage : System.Web.UI.MasterPage
{
    protected DefaultProfile Profile
    {
        get
        {
            return (DefaultProfile)Context.Profile;
        }
    }
    protected HttpApplication ApplicationInstance
    {
        get
        {
            return Context.ApplicationInstance;
        }
    }

    protected void Page_Init(object sender, EventArgs e)
    {
        if (!Utils.IsAdmin)
        {
            // Ending the response in Init stops the page before Load and rendering run for a
            // non-admin request.
            Response.End();
        }
    }
    protected void Page_Load(object sender, EventArgs e)
    {
    }
    protected void btnQuit_Click(object sender, EventArgs e)
    {
        Response.Redirect("~/Default.aspx");
    }
    /// <summary>
    /// 根据传来ID给左菜单添加数据源
    /// </summary>
    public static List<LeftMenu> GetDataSourceByID(string ID)
    {
        XmlDocument menuConfigs = new XmlDocument();
        menuConfigs.Load(HttpContext.Current.Request.MapPath("~/") + @"/admini/MenuConfigs.xml");
        List<LeftMenu> SourceList = new List<LeftMenu>();
        // The menu nodes are read as children of the last child of the document's last node, so
        // they must sit in that place in the file.
        foreach (XmlNode menuNode in menuConfigs.LastChild.LastChild.ChildNodes)
        {
            // An empty ID matches every menu, so the list holds the groups of all menus. Every
            // menu node needs an ID attribute.
            if (menuNode.Attributes["ID"].Value == ID || ID == "")
            {
                foreach (XmlNode groupNode in menuNode.ChildNodes)
                {
                    List<LeftMenuItem> groupItems = new List<LeftMenuItem>();
                    foreach (XmlNode itemNode in groupNode.ChildNodes)
                    {
                        // Title, Url and IsChild are required. A missing Display becomes "" and a
                        // missing HideChecked becomes false.
                        groupItems.Add(new LeftMenuItem(itemNode.Attributes["Title"].Value, itemNode.Attributes["Url"].Value, Convert.ToBoolean(itemNode.Attributes["IsChild"].Value), itemNode.Attributes["Display"] == null ? "" : itemNode.Attributes["Display"].Value, itemNode.Attributes["HideChecked"] != null && Convert.ToBoolean(itemNode.Attributes["HideChecked"].Value)));
                    }
                    SourceList.Add(new LeftMenu(groupItems, groupNode.Attributes["Title"].Value, menuNode.Attributes["ID"].Value));
                }

            }
        }
        return SourceList;
    }
    /// <summary>
    /// 判断传来的URL是否在参数ID的菜单里
    /// </summary>
    public static bool URLIsInID(string ID, string Url)
    {
        List<LeftMenu> SourceList = GetDataSourceByID(ID);
        foreach (LeftMenu menu in SourceList)
        {
            foreach (LeftMenuItem menuItem in menu.leftMenuItems)
            {
                // Both sides are lowercased, so the match ignores case.
                if (menuItem.Url.ToLower() == Url.ToLower()) return true;
            }
        }
        return false;
    }
}
