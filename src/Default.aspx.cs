/*
 * Code-behind for the home page that, on the first request only, fills fields the markup reads and
 * gives values to its SqlDataSource controls. Scroll ads become one ImageLinks string. Five
 * featured news ids are chosen, each replaced by a recent random article when the ad's article is
 * missing or more than a day old, and a sixth id is taken from an ad as is. These ids become
 * select parameters on the data sources whose command text names them, and then question counts
 * and a shop list per category are read, all through one DbObject opened in a using block.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.Profile;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Marry.DAL;
using System.Collections.Generic;
using System.Data.SqlClient;
using Marry.DAL.Base;
using Marry.DAL.EntityBase;

public class _Default : System.Web.UI.Page
{
    protected Marry.DAL.Details.Mry_adsDetails adTmp;
    /// <summary>
    /// Number of question topics with ishide = 0; it is set only on the first load, so on postbacks
    /// it stays 0.
    /// </summary>
    protected int AskCount;
    /// <summary>
    /// Part of AskCount whose isdone is 1.
    /// </summary>
    protected int ResolveCount;
    protected inc_PageHead PageHead1;
    protected inc_PageSearchBox PageSearchBox1;
    protected Repeater play_r;
    protected ObjectDataSource play_r_s;
    protected Repeater play_r_n;
    protected Repeater play_r_p;
    protected Repeater Repeater8;
    protected SqlDataSource SqlDataSource8;
    protected Repeater Repeater80;
    protected SqlDataSource SqlDataSource79;
    protected Repeater Repeater1;
    protected SqlDataSource SqlDataSource1;
    protected Repeater Repeater2;
    protected SqlDataSource SqlDataSource2;
    protected Repeater Repeater3;
    protected SqlDataSource SqlDataSource3;
    protected Repeater Repeater10;
    protected SqlDataSource SqlDataSource10;
    protected Repeater Repeater4;
    protected SqlDataSource SqlDataSource4;
    protected Repeater Repeater5;
    protected SqlDataSource SqlDataSource5;
    protected Repeater Repeater62;
    protected SqlDataSource SqlDataSource62;
    protected Repeater Repeater7;
    protected SqlDataSource SqlDataSource7;
    protected Repeater Repeater50;
    protected SqlDataSource SqlDataSource50;
    protected Repeater Repeater60;
    protected SqlDataSource SqlDataSource60;
    protected Repeater Repeater61;
    protected SqlDataSource SqlDataSource61;
    protected Repeater Repeater16;
    protected SqlDataSource SqlDataSource16;
    protected Repeater Repeater11;
    protected SqlDataSource SqlDataSource11;
    protected Repeater Repeater12;
    protected SqlDataSource SqlDataSource12;
    protected Repeater Repeater6;
    protected SqlDataSource SqlDataSource6;
    protected Repeater Repeater13;
    protected SqlDataSource SqlDataSource13;
    protected Repeater Repeater15;
    protected SqlDataSource SqlDataSource15;
    protected Repeater Repeater18;
    protected SqlDataSource SqlDataSource18;
    protected Repeater Repeater17;
    protected SqlDataSource SqlDataSource17;
    protected Repeater Repeater19;
    protected SqlDataSource SqlDataSource19;
    protected Repeater Repeater20;
    protected SqlDataSource SqlDataSource20;
    protected Repeater Repeater21;
    protected SqlDataSource SqlDataSource21;
    protected Repeater Repeater22;
    protected SqlDataSource SqlDataSource22;
    protected Repeater Repeater23;
    protected SqlDataSource SqlDataSource23;
    protected Repeater Repeater24;
    protected SqlDataSource SqlDataSource24;
    protected Repeater Repeater25;
    protected SqlDataSource SqlDataSource25;
    protected Repeater Repeater26;
    protected SqlDataSource SqlDataSource26;
    protected Repeater Repeater27;
    protected SqlDataSource SqlDataSource27;
    protected Repeater Repeater28;
    protected SqlDataSource SqlDataSource28;
    protected Repeater Repeater29;
    protected SqlDataSource SqlDataSource29;
    protected Repeater Repeater73;
    protected SqlDataSource SqlDataSource72;
    protected Repeater Repeater74;
    protected SqlDataSource SqlDataSource73;
    protected Repeater Repeater75;
    protected SqlDataSource SqlDataSource74;
    protected Repeater Repeater76;
    protected SqlDataSource SqlDataSource75;
    protected Repeater Repeater77;
    protected SqlDataSource SqlDataSource76;
    protected Repeater Repeater78;
    protected SqlDataSource SqlDataSource77;
    protected Repeater Repeater79;
    protected SqlDataSource SqlDataSource78;
    protected Repeater Repeater31;
    protected SqlDataSource SqlDataSource31;
    protected Repeater Repeater30;
    protected SqlDataSource SqlDataSource30;
    protected Repeater Repeater32;
    protected SqlDataSource SqlDataSource32;
    protected Repeater Repeater33;
    protected SqlDataSource SqlDataSource33;
    protected Repeater Repeater34;
    protected SqlDataSource SqlDataSource34;
    protected Repeater Repeater35;
    protected SqlDataSource SqlDataSource35;
    protected Repeater Repeater36;
    protected SqlDataSource SqlDataSource36;
    protected Repeater Repeater37;
    protected SqlDataSource SqlDataSource37;
    protected Repeater Repeater38;
    protected SqlDataSource SqlDataSource38;
    protected Repeater Repeater40;
    protected SqlDataSource SqlDataSource40;
    protected Repeater Repeater39;
    protected SqlDataSource SqlDataSource39;
    protected Repeater Repeater41;
    protected SqlDataSource SqlDataSource41;
    protected Repeater Repeater14;
    protected SqlDataSource SqlDataSource14;
    protected Repeater Repeater42;
    protected SqlDataSource SqlDataSource42;
    protected Repeater Repeater43;
    protected SqlDataSource SqlDataSource412;
    protected Repeater Repeater63;
    protected SqlDataSource SqlDataSource63;
    protected Repeater Repeater44;
    protected SqlDataSource SqlDataSource43;
    protected Repeater Repeater64;
    protected SqlDataSource SqlDataSource44;
    protected Repeater Repeater45;
    protected SqlDataSource SqlDataSource45;
    protected Repeater Repeater65;
    protected SqlDataSource SqlDataSource64;
    protected Repeater Repeater66;
    protected SqlDataSource SqlDataSource65;
    protected Repeater Repeater47;
    protected SqlDataSource SqlDataSource47;
    protected Repeater Repeater48;
    protected SqlDataSource SqlDataSource48;
    protected Repeater Repeater49;
    protected SqlDataSource SqlDataSource49;
    protected Repeater Repeater9;
    protected SqlDataSource SqlDataSource9;
    protected Repeater Repeater71;
    protected SqlDataSource SqlDataSource70;
    protected Repeater Repeater46;
    protected SqlDataSource SqlDataSource46;
    protected Repeater Repeater72;
    protected SqlDataSource SqlDataSource71;
    protected Repeater Repeater51;
    protected SqlDataSource SqlDataSource51;
    protected Repeater Repeater55;
    protected SqlDataSource SqlDataSource55;
    protected Repeater Repeater59;
    protected SqlDataSource SqlDataSource59;
    protected Repeater Repeater81;
    protected SqlDataSource SqlDataSource80;
    protected Repeater Repeater67;
    protected SqlDataSource SqlDataSource66;
    protected Repeater Repeater68;
    protected SqlDataSource SqlDataSource67;
    protected Repeater Repeater69;
    protected SqlDataSource SqlDataSource68;
    protected Repeater Repeater52;
    protected SqlDataSource SqlDataSource52;
    protected Repeater Repeater53;
    protected SqlDataSource SqlDataSource53;
    protected Repeater Repeater54;
    protected SqlDataSource SqlDataSource54;
    protected UserControl PageFooterNavs1;
    protected Repeater Repeater58;
    protected SqlDataSource SqlDataSource58;
    protected Repeater Repeater57;
    protected SqlDataSource SqlDataSource57;
    protected Repeater Repeater56;
    protected SqlDataSource SqlDataSource56;
    protected UserControl PageFooterCopyrights1;
    protected HtmlForm form1;
    /// <summary>
    /// Built as picture URLs joined by "|", then "&amp;bcastr_link=" and the link URLs joined by
    /// "|", then an empty "&amp;bcastr_title=".
    /// </summary>
    protected string ImageLinks = "";
    /// <summary>
    /// Starts as an empty table, so markup that reads it on a postback finds no rows instead of
    /// null.
    /// </summary>
    protected DataTable extinfoshops = new DataTable();

    /// <summary>
    /// Casts the context's profile to DefaultProfile; an InvalidCastException follows if the
    /// profile object is of another type.
    /// </summary>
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
        // Everything below runs only on the first GET; on postbacks the fields keep their initial
        // values and no select parameters are added to the data sources.
        if (!IsPostBack)
        {
            List<Marry.DAL.Details.Mry_adsDetails> scrollAds;
            #region ad scroll
            // Two passes over the same list keep picture i and link i at the same position in
            // their "|" lists.
            scrollAds = Utils.GetAD("HOME-A-%");
            for (int i = 0; i < scrollAds.Count; i++)
            {
                ImageLinks += scrollAds[i].picurl;
                if (i < scrollAds.Count - 1) ImageLinks += "|";
            }
            // Example: ads with pictures a.jpg, b.jpg and links /x, /y give
            // "a.jpg|b.jpg&bcastr_link=/x|/y&bcastr_title="; with no ads the result is
            // "&bcastr_link=&bcastr_title=".
            ImageLinks += "&bcastr_link=";
            for (int i = 0; i < scrollAds.Count; i++)
            {
                ImageLinks += scrollAds[i].url;
                if (i < scrollAds.Count - 1) ImageLinks += "|";
            }
            ImageLinks += "&bcastr_title=";
            #endregion

            // Maps each parameter name to a news id; the key text is also searched for in each
            // SelectCommand, so it must appear verbatim in the command of the data source that
            // should receive it.
            var SqlDataSourceHashs = new Dictionary<string, string>();
            using (var db = new DbObject())
            {
                object daysSincePosted = null;
                // Starts with "0," so the exclusion list has an entry before any fallback pick;
                // only ids chosen by a fallback are appended, while ids kept from ads are not.
                string pickedNewsIds = "0,";
                string topicid = "0";
                // Freshness limit in days: an ad's article is kept only if datediff gives 0 or 1.
                int days = 1;
                #region topic id
                // Indexing [0] throws ArgumentOutOfRangeException if GetAD returns no ad for the
                // code.
                topicid = Utils.GetAD("HOME-B-1")[0].newsid.ToString();
                // A newsid with no matching row gives a null scalar, which the next check handles
                // like a stale article.
                daysSincePosted = db.BuildCommand("SELECT datediff(d,postdate,getdate()) FROM mry_news where newsid = " + topicid).ExecuteScalar();
                // Example: an article posted three days ago gives 3 > 1 and is replaced; one
                // posted yesterday gives 1 and is kept. The replacement sorts by postdate
                // converted to nvarchar(10), descending, and newid() breaks ties at random; this
                // first fallback excludes nothing.
                if (daysSincePosted == null || Convert.ToInt32(daysSincePosted) > days) { topicid = db.BuildCommand("SELECT TOP 1 newsid FROM mry_news order by convert(nvarchar(10),postdate) desc, newid()").ExecuteScalar().ToString(); pickedNewsIds += topicid + ","; }
                SqlDataSourceHashs.Add("topicid0", topicid);
                topicid = Utils.GetAD("HOME-B-2")[0].newsid.ToString();
                daysSincePosted = db.BuildCommand("SELECT datediff(d,postdate,getdate()) FROM mry_news where newsid = " + topicid).ExecuteScalar();
                // From the second slot on, the fallback leaves out ids picked by earlier
                // fallbacks, so no two fallbacks return the same article.
                if (daysSincePosted == null || Convert.ToInt32(daysSincePosted) > days) { topicid = db.BuildCommand("SELECT TOP 1 newsid FROM mry_news where not newsid in (" + Utils.RemoveRightChar(pickedNewsIds) + ") order by convert(nvarchar(10),postdate) desc, newid()").ExecuteScalar().ToString(); pickedNewsIds += topicid + ","; }
                SqlDataSourceHashs.Add("topicid1", topicid);
                topicid = Utils.GetAD("HOME-B-3")[0].newsid.ToString();
                daysSincePosted = db.BuildCommand("SELECT datediff(d,postdate,getdate()) FROM mry_news where newsid = " + topicid).ExecuteScalar();
                if (daysSincePosted == null || Convert.ToInt32(daysSincePosted) > days) { topicid = db.BuildCommand("SELECT TOP 1 newsid FROM mry_news where not newsid in (" + Utils.RemoveRightChar(pickedNewsIds) + ") order by convert(nvarchar(10),postdate) desc, newid()").ExecuteScalar().ToString(); pickedNewsIds += topicid + ","; }
                SqlDataSourceHashs.Add("topicid2", topicid);
                topicid = Utils.GetAD("HOME-B-4")[0].newsid.ToString();
                daysSincePosted = db.BuildCommand("SELECT datediff(d,postdate,getdate()) FROM mry_news where newsid = " + topicid).ExecuteScalar();
                if (daysSincePosted == null || Convert.ToInt32(daysSincePosted) > days) { topicid = db.BuildCommand("SELECT TOP 1 newsid FROM mry_news where not newsid in (" + Utils.RemoveRightChar(pickedNewsIds) + ") order by convert(nvarchar(10),postdate) desc, newid()").ExecuteScalar().ToString(); pickedNewsIds += topicid + ","; }
                SqlDataSourceHashs.Add("topicid3", topicid);
                topicid = Utils.GetAD("HOME-B-5")[0].newsid.ToString();
                daysSincePosted = db.BuildCommand("SELECT datediff(d,postdate,getdate()) FROM mry_news where newsid = " + topicid).ExecuteScalar();
                if (daysSincePosted == null || Convert.ToInt32(daysSincePosted) > days) { topicid = db.BuildCommand("SELECT TOP 1 newsid FROM mry_news where not newsid in (" + Utils.RemoveRightChar(pickedNewsIds) + ") order by convert(nvarchar(10),postdate) desc, newid()").ExecuteScalar().ToString(); pickedNewsIds += topicid + ","; }
                SqlDataSourceHashs.Add("topicid4", topicid);
                // The sixth slot takes the ad's id without the age check.
                topicid = Utils.GetAD("HOME-B-6")[0].newsid.ToString();
                SqlDataSourceHashs.Add("精彩专题topic", topicid);
                #endregion
                // Only direct children of the page's first control are scanned; a SqlDataSource
                // nested deeper gets none of these parameters.
                foreach (System.Web.UI.Control control in this.Controls[0].Controls)
                {
                    if (control is System.Web.UI.WebControls.SqlDataSource)
                    {
                        var dataSource = control as System.Web.UI.WebControls.SqlDataSource;
                        foreach (var key in SqlDataSourceHashs.Keys)
                        {
                            // IndexOf is a case-sensitive substring test, so a command that
                            // contains the key text anywhere receives the parameter. Each key is
                            // added at most once per data source per load, and this has to happen
                            // before the data sources run their selects.
                            if (dataSource.SelectCommand.IndexOf(key) > -1) dataSource.SelectParameters.Add(key, SqlDataSourceHashs[key]);
                        }

                    }
                }

                // COUNT gives a single scalar, so Convert.ToInt32 always has one value to convert.
                AskCount = Convert.ToInt32(db.BuildCommand("SELECT COUNT(topcid) FROM mry_asktopics where ishide = 0").ExecuteScalar());
                ResolveCount = Convert.ToInt32(db.BuildCommand("SELECT COUNT(topcid) FROM mry_asktopics where isdone = 1 and ishide = 0").ExecuteScalar());
                // The correlated subquery keeps, for each cid, the six business users with the
                // highest viplevel that have a non-empty companyname, and the whole result is then
                // sorted by viplevel across categories. Example: a cid with nine named shops adds
                // six rows.
                extinfoshops = db.SelectTable("select companyname,buid,cid,logo,parentcid,viplevel from mry_businessuser where buid in (select top 6 buid from mry_businessuser a where a.cid=mry_businessuser.cid and companyname <> '' order by viplevel desc) order by viplevel desc");
            }
        }
    }
}
