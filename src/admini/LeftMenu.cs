using System.Collections.Generic;

/// <summary>
/// 后台左菜单的一组(admini/MenuConfigs.xml)，由 Admin_MasterPage.GetDataSourceByID 生成
/// </summary>
public class LeftMenu
{
    public List<LeftMenuItem> leftMenuItems;
    public string Title;
    public string ID;

    public LeftMenu(List<LeftMenuItem> items, string title, string id)
    {
        leftMenuItems = items;
        Title = title;
        ID = id;
    }
}

/// <summary>
/// 后台左菜单的一项
/// </summary>
public class LeftMenuItem
{
    public string Title;
    public string Url;
    public bool IsChild;
    public string Display;
    public bool HideChecked;

    public LeftMenuItem(string title, string url, bool isChild, string display, bool hideChecked)
    {
        Title = title;
        Url = url;
        IsChild = isChild;
        Display = display;
        HideChecked = hideChecked;
    }
}
