/*
 * Lists business users joined with forum user names, thirty per page, with a keyword search over
 * four columns. Unlike the other lists, it calls DAL.Page with a derived table and passes the
 * filter as the text produced by paramlist.ToString(). Search and delete still return to the list
 * through redirects, which the first-GET branch of Page_Load handles.
 */
using System;
using System.Configuration;
using Marry.DAL;
using Marry.DAL.Generic;
using Marry.DAL.Construction;

public partial class Mry_businessuserList : System.Web.UI.Page
{
    #region 页面参数
    protected const string PageTitle = "商家用户";
    protected const int PAGESIZE = 30;

    #endregion
    protected void Page_Load(object sender, System.EventArgs e)
    {
        Title = "商家用户列表 | " + ConfigurationManager.AppSettings["app_name"];

        if (!IsPostBack)
        {
            int TotalCount = 0;
            int PageCount = 0;
            int PageIndex = 0;

            using (Marry.DAL.Mry_businessuser DAL = new Marry.DAL.Mry_businessuser())
            {
                QueryParamsCollection paramlist = new QueryParamsCollection();

                if (Request.QueryString["keywords"] != null)
                {
                    // buid, bbsuid, companyname and contact each get the same %keyword% pattern
                    // inside one bracket.
                    paramlist.BeginBracket();
                    paramlist.Add("buid", "%" + Request.QueryString["keywords"] + "%", QueryMethodOperator.Like);
                    paramlist.Add("bbsuid", "%" + Request.QueryString["keywords"] + "%", QueryMethodOperator.Like);
                    paramlist.Add("companyname", "%" + Request.QueryString["keywords"] + "%", QueryMethodOperator.Like);
                    paramlist.Add("contact", "%" + Request.QueryString["keywords"] + "%", QueryMethodOperator.Like);
                    paramlist.EndBracket();
                    txtKeywords.Text = Request.QueryString["keywords"];
                }

                if (Request.QueryString["page"] != null)
                    PageIndex = Convert.ToInt32(Request.QueryString["page"]);

                // The LEFT JOIN keeps businesses whose bbsuid matches no dnt_users row, leaving
                // username null for them. The derived table is aliased t3 so the paging query can
                // select from it like a single table.
                rptMain.DataSource = DAL.Page("(SELECT t1.*,t2.username FROM Mry_businessuser AS T1 LEFT JOIN dnt_users AS T2 ON T1.bbsuid = t2.uid) as t3", 
                    "buid", "buid,bbsuid,companyname,viplevel,city,contact,username", "", paramlist.ToString(), 
                    PageIndex, PAGESIZE, ref TotalCount, ref PageCount);

                rptMain.DataBind();

                // A TotalCount of zero shows the empty notice; the navigator gets the page count
                // for its links.
                noData.Visible = (TotalCount == 0);
                ParamPageNavigator1.PageCount = PageCount;
                ParamPageNavigator1.Bind();
            }
        }
    }

    protected void rptMain_ItemCommand(object source, System.Web.UI.WebControls.RepeaterCommandEventArgs e)
    {
        switch (e.CommandName)
        {
            case "update":
                Response.Redirect("Mry_businessuserManage.aspx?id=" + e.CommandArgument.ToString());
                break;
            case "delete":
                using (Marry.DAL.Mry_businessuser DAL = new Marry.DAL.Mry_businessuser())
                {
                    DAL.Delete(Convert.ToInt32(e.CommandArgument));
                }
                // Reloading the raw URL as a GET rebinds the list and keeps the keywords and page
                // of the current view.
                Response.Redirect(Request.RawUrl);
                break;
        }
    }

    protected void btnSearch_Click(object sender, System.EventArgs e)
    {
        Response.Redirect("Mry_businessuserlist.aspx?keywords=" + Server.UrlEncode(txtKeywords.Text));
    }
}
