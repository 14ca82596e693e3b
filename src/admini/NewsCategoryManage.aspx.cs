/*
 * On first load, runs two grouped counts over mry_news, one per cid and one per parentcid, into
 * protected DataTables. On postback both stay null.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Marry.DAL.Base;

public partial class admin_NewsCategoryManage : System.Web.UI.Page
{
    protected DataTable totalTb;
    protected DataTable parentTb;

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            using (DbObject dbo=new DbObject())
            {
                totalTb = dbo.SelectTable("select count(*) as total,cid from mry_news group by cid ");
                parentTb = dbo.SelectTable("select count(*) as total,parentcid from mry_news group by parentcid ");
            }
        }
    }
}
