/*
 * On first load, calls Utils.ShowMessage for visitors who are not logged in, passing a login URL
 * that returns to PostQuestion.aspx.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Marry.DAL;
using Marry.DAL.Details;

public partial class ask_Ask : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if(!IsPostBack && !Utils.IsLogined) Utils.ShowMessage("抱歉，您必须登录后再继续","/Login.aspx?returnurl=/ask/PostQuestion.aspx");
    }
}
