/*
 * Code-behind for the news home page that, on first load, builds the same ImageLinks string from
 * "newshome-scroll-%" ads and then binds each of its thirteen repeaters to a query on Mry_news. In
 * each block a headline query comes first, and GetNotINParamByTable turns its result into a NOT IN
 * filter so the list that follows does not repeat those articles. One QueryParamsCollection is
 * reused and cleared between queries, and one Mry_news instance serves every query inside a using
 * block.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.Profile;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Collections.Generic;
using Marry.DAL;
using Discuz.Toolkit;

public class NewsHome : System.Web.UI.Page
{
    protected inc_PageHead PageHead1;
    protected Repeater rptTop_ntit;
    protected Repeater rptTop_lst;
    protected Repeater rptList1_tit_l;
    protected Repeater rptList1_tit;
    protected Repeater rptList1_tit_c;
    protected Repeater rptList1_tit_r;
    protected Repeater rptList2_tit_l;
    protected Repeater rptList2_tit;
    protected Repeater rptList2_tit_c;
    protected Repeater rptList2_tit_r;
    protected Repeater rptList3_tit_l;
    protected Repeater rptList3_tit;
    protected Repeater rptList3_tit_c;
    protected inc_PageFooter PageFooter1;
    protected HtmlForm form1;
    protected Marry.DAL.Details.Mry_adsDetails adTmp;

    protected string ImageLinks = "";
    protected DefaultProfile Profile
    {
        get { return (DefaultProfile)Context.Profile; }
    }

    protected HttpApplication ApplicationInstance
    {
        get { return base.Context.ApplicationInstance; }
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            List<Marry.DAL.Details.Mry_adsDetails> scrollAds;
            scrollAds = Utils.GetAD("newshome-scroll-%");
            for (int i = 0; i < scrollAds.Count; i++)
            {
                ImageLinks += scrollAds[i].picurl;
                if (i < scrollAds.Count - 1) ImageLinks += "|";
            }
            ImageLinks += "&bcastr_link=";
            for (int i = 0; i < scrollAds.Count; i++)
            {
                ImageLinks += scrollAds[i].url;
                if (i < scrollAds.Count - 1) ImageLinks += "|";
            }
            ImageLinks += "&bcastr_title=";

            // record and count are passed by ref to every GetDataSource call and overwritten each
            // time.
            int record = 0, count = 0;
            using (Mry_news bll = new Mry_news())
            {
                QueryParamsCollection qParams = new QueryParamsCollection();
                //-----------------顶部----------------------
                //标题
                qParams.Add("recommand", "1", QueryMethodOperator.Equation, QueryDataType.Number);
                // The top headline takes articles with recommand = 1.
                DataTable dt = bll.GetDataSource(1, 2, "newsid,descr,title", ref record, ref count, qParams);
                rptTop_ntit.DataSource = dt;
                rptTop_ntit.DataBind();
                qParams.Clear();
                // After Clear, only the exclusion is left, so this list drops the headline ids but
                // is not limited to recommended articles.
                qParams.Add(GetNotINParamByTable(dt));
                //new list
                rptTop_lst.DataSource = bll.GetDataSource(1, 8, "cid,newsid,descr,title", ref record, ref count, qParams);
                rptTop_lst.DataBind();

                //row 1
                qParams.Clear();
                qParams.Add("cid", 101, QueryMethodOperator.Equation, QueryDataType.Number);
                dt = bll.GetDataSource(1, 1, "newsid,descr,title", ref record, ref count, qParams);
                rptList1_tit.DataSource = dt;
                rptList1_tit.DataBind();
                qParams.Clear();
                // Row pattern: a headline from cid 101, then articles of the same cid with a
                // non-empty picurl, minus the headline; the side lists from other cids have no
                // exclusion.
                qParams.Add(GetNotINParamByTable(dt));
                qParams.Add("cid", 101, QueryMethodOperator.Equation, QueryDataType.Number);
                qParams.Add("picurl", "", QueryMethodOperator.NotEquation, QueryDataType.String);
                rptList1_tit_c.DataSource = bll.GetDataSource(1, 6, "cid,newsid,descr,title,picurl", ref record, ref count, qParams);
                rptList1_tit_c.DataBind();
                qParams.Clear();
                qParams.Clear();
                qParams.Add("cid", 106, QueryMethodOperator.Equation, QueryDataType.Number);
                rptList1_tit_l.DataSource = bll.GetDataSource(1, 7, "cid,newsid,descr,title,picurl", ref record, ref count, qParams);
                rptList1_tit_l.DataBind();
                qParams.Clear();
                qParams.Add("cid", 112, QueryMethodOperator.Equation, QueryDataType.Number);
                rptList1_tit_r.DataSource = bll.GetDataSource(1, 10, "cid,newsid,descr,title,picurl", ref record, ref count, qParams);
                rptList1_tit_r.DataBind();

                //row 2
                qParams.Clear();
                qParams.Add("cid", 400, QueryMethodOperator.Equation, QueryDataType.Number);
                dt = bll.GetDataSource(1, 1, "newsid,descr,title", ref record, ref count, qParams);
                rptList2_tit.DataSource = dt;
                rptList2_tit.DataBind();
                qParams.Clear();
                // Same pattern as row 1, for cid 400.
                qParams.Add(GetNotINParamByTable(dt));
                qParams.Add("cid", 400, QueryMethodOperator.Equation, QueryDataType.Number);
                qParams.Add("picurl", "", QueryMethodOperator.NotEquation, QueryDataType.String);
                rptList2_tit_c.DataSource = bll.GetDataSource(1, 6, "cid,newsid,descr,title,picurl", ref record, ref count, qParams);
                rptList2_tit_c.DataBind();
                qParams.Clear();
                qParams.Add("cid", 104, QueryMethodOperator.Equation, QueryDataType.Number);
                rptList2_tit_l.DataSource = bll.GetDataSource(1, 7, "cid,newsid,descr,title,picurl", ref record, ref count, qParams);
                rptList2_tit_l.DataBind();
                qParams.Clear();
                qParams.Add("cid", 109, QueryMethodOperator.Equation, QueryDataType.Number);
                rptList2_tit_r.DataSource = bll.GetDataSource(1, 14, "cid,newsid,descr,title,picurl", ref record, ref count, qParams);
                rptList2_tit_r.DataBind();

                //row 3
                qParams.Clear();
                // Unlike rows 1 and 2, the row 3 headline also requires recommand = 1.
                qParams.Add("recommand", "1", QueryMethodOperator.Equation, QueryDataType.Number);
                qParams.Add("cid", 108, QueryMethodOperator.Equation, QueryDataType.Number);
                dt = bll.GetDataSource(1, 1, "newsid,descr,title", ref record, ref count, qParams);
                rptList3_tit.DataSource = dt;
                rptList3_tit.DataBind();
                qParams.Clear();
                qParams.Add(GetNotINParamByTable(dt));
                qParams.Add("cid", 108, QueryMethodOperator.Equation, QueryDataType.Number);
                qParams.Add("picurl", "", QueryMethodOperator.NotEquation, QueryDataType.String);
                rptList3_tit_c.DataSource = bll.GetDataSource(1, 6, "cid,newsid,descr,title,picurl", ref record, ref count, qParams);
                rptList3_tit_c.DataBind();
                qParams.Clear();
                qParams.Add("cid", 503, QueryMethodOperator.Equation, QueryDataType.Number);
                rptList3_tit_l.DataSource = bll.GetDataSource(1, 7, "cid,newsid,descr,title,picurl", ref record, ref count, qParams);
                rptList3_tit_l.DataBind();
                qParams.Clear();
            }
        }
    }


    /// <summary>
    /// Joins the table's newsid values with commas and wraps them in an exclusion filter for the
    /// next query.
    /// </summary>
    protected QueryParameter GetNotINParamByTable(DataTable dt)
    {
        string newsIds = "";
        // dt must have a newsid column, or the row indexer throws.
        for (int i = 0; i < dt.Rows.Count; i++)
        {
            newsIds += dt.Rows[i]["newsid"];
            if (i < dt.Rows.Count - 1) newsIds += ",";
        }
        // Example: rows with newsid 15 and 22 give "15,22", and _BeforeText "not " turns the IsIn
        // test into a NOT IN on newsid.
        if (newsIds != "") return new QueryParameter("newsid", newsIds, QueryMethodOperator.IsIn, QueryDataType.Number) { _BeforeText = "not " };
        // With no rows, a QueryParameter built by its parameterless constructor is returned
        // instead of a filter.
        return new QueryParameter();
    }


}
