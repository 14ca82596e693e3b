using System;
using System.Web;
using System.Web.UI;

public partial class admin_ShowMessage : Page
{
    #region Event

    /// <summary>
    /// 页面加载
    /// </summary> 
    protected void Page_Load(object sender, EventArgs e)
    {
    }

    #endregion
}
