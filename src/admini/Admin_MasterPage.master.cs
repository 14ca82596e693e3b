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
        XmlDocument doc1 = new XmlDocument();
        doc1.Load(HttpContext.Current.Request.MapPath("~/") + @"/admini/MenuConfigs.xml");
        List<LeftMenu> SourceList = new List<LeftMenu>();
        foreach (XmlNode item in doc1.LastChild.LastChild.ChildNodes)
        {
            if (item.Attributes["ID"].Value == ID || ID == "")
            {
                foreach (XmlNode item2 in item.ChildNodes)
                {
                    List<LeftMenuItem> list1 = new List<LeftMenuItem>();
                    foreach (XmlNode item3 in item2.ChildNodes)
                    {
                        list1.Add(new LeftMenuItem(item3.Attributes["Title"].Value, item3.Attributes["Url"].Value, Convert.ToBoolean(item3.Attributes["IsChild"].Value), item3.Attributes["Display"] == null ? "" : item3.Attributes["Display"].Value, item3.Attributes["HideChecked"] != null && Convert.ToBoolean(item3.Attributes["HideChecked"].Value)));
                    }
                    SourceList.Add(new LeftMenu(list1, item2.Attributes["Title"].Value, item.Attributes["ID"].Value));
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
        foreach (LeftMenu item in SourceList)
        {
            foreach (LeftMenuItem item2 in item.leftMenuItems)
            {
                if (item2.Url.ToLower() == Url.ToLower()) return true;
            }
        }
        return false;
    }
}
