using System.Collections.Generic;

/// <summary>A group of the admin left menu (admini/MenuConfigs.xml), as Admin_MasterPage.GetDataSourceByID builds it.</summary>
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

/// <summary>An entry of the admin left menu.</summary>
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
