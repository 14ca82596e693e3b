using System;
using Marry.DAL.Details;
using Marry.DAL;
using Marry.DAL.EntityBase;

public partial class admin_ADManage : System.Web.UI.Page
{
    #region 页面事件

    /// <summary>
    /// 页面加载
    /// </summary> 
    protected void Page_Load(object sender, EventArgs e)
    {
    }
    #endregion
}
