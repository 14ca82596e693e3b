/*
 * Picks a category from the cid or p query value, looks up its display name, and binds one 12-row
 * page of open albums to rptMain, newest first. Every listed album has photos and a cover, and the
 * keywords value, when given, must match the name or description. With a category chosen, up to
 * seven of its most-clicked albums also go to rptAbouts. RecordCount and PageCount are filled by
 * the paging call and drive the navigator.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Marry.DAL;
using Marry.DAL.Base;
using System.Data.SqlClient;
using Marry.DAL.Details;


public partial class PersonPhotos_Photos : System.Web.UI.Page
{
    /// <summary>
    /// -1 means no category, which drops the cid filter and the related-album list.
    /// </summary>
    protected int cid = -1;
    protected string CateName = "";
    protected int RecordCount, PageCount;

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            if (Request.QueryString["cid"] != null)
            {
                cid = Convert.ToInt32(Request.QueryString["cid"]);
            }
            // Runs after cid is read, so p wins when both are present.
            if (Request.QueryString["p"] != null)
            {
                cid = Convert.ToInt32(Utils.GetArrText(Utils.arrAlbumCategorys, Request.QueryString["p"], 3, 0));
            }

            foreach (string[] item in Utils.arrAlbumCategorys)
            {
                // With no matching entry, CateName stays empty.
                if (item[0] == cid.ToString())
                {
                    CateName = item[2];
                    break;
                }
            }

            using (Mry_personalbum bll = new Mry_personalbum())
            {
                QueryParamsCollection param = new QueryParamsCollection();
                if (Request.QueryString["keywords"] != null)
                {
                    // The two Like conditions share brackets, so they are combined as one unit
                    // with the filters added after them.
                    param.BeginBracket();
                    param.Add("albumname", "%" + Request.QueryString["keywords"] + "%", QueryMethodOperator.Like);
                    param.Add("descr", "%" + Request.QueryString["keywords"] + "%", QueryMethodOperator.Like);
                    param.EndBracket();
                }

                if (cid > -1) param.Add("cid", cid);
                param.Add("isopen", 1);
                param.Add("photocount", 0, QueryMethodOperator.BigTo);
                param.Add("picurl", "", QueryMethodOperator.NotEquation);

                rptMain.DataSource = bll.Page("v_AlbumUnames", "albumid", "albumid,puid,albumname,picurl,photocount,clicks,isopen,createdate,username,nickname", "createdate desc", param.ToString(), ParamPageNavigator1.CurrentPageIndex, 12, ref RecordCount, ref PageCount);
                rptMain.DataBind();
                // Must follow bll.Page, which sets PageCount through its ref argument.
                ParamPageNavigator1.Bind(PageCount);

                if (cid > -1)
                {
                    rptAbouts.DataSource = bll.SelectTable("SELECT TOP 7 picurl,albumid,albumname,createdate,photocount,puid FROM  Mry_personalbum WHERE photocount > 0 and isopen = 1 and cid = " + cid + " and picurl <> '' and createdate >0 order by clicks desc");
                    rptAbouts.DataBind();
                }
            }
        }
    }
}
