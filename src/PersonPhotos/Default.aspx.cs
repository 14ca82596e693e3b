/*
 * On first load, joins the text, link and image of each matching ad into three pipe-separated
 * strings, binds the ten most-visited users to rptUsers, and fills RecommandAlbums with the two
 * most-clicked non-empty albums of each category whose flag is "1". The strings and the dictionary
 * are protected fields read by the page markup.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Marry.DAL;
using Marry.DAL.Base;
using System.Data.SqlClient;
using System.Collections.Generic;
using Marry.DAL.Details;

public partial class PhotoList : System.Web.UI.Page
{
    protected string ScrollAd_Texts = "";
    protected string ScrollAd_Navs = "";
    protected string ScrollAd_Imgs = "";
    protected Dictionary<string, DataTable> RecommandAlbums = new Dictionary<string,DataTable>();

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            #region 滚动广告

            foreach (Mry_adsDetails item in Utils.GetAD("personphotos-topad-%"))
            {
                // Each ad adds one segment to all three strings, so the nth segments belong
                // together; two ads give "a|b|" before the trailing separator is removed.
                ScrollAd_Texts += item.disptext + "|";
                ScrollAd_Navs += item.url + "|";
                ScrollAd_Imgs += item.picurl + "|";
            }

            ScrollAd_Texts = Utils.RemoveRightChar(ScrollAd_Texts);
            ScrollAd_Navs = Utils.RemoveRightChar(ScrollAd_Navs);
            ScrollAd_Imgs = Utils.RemoveRightChar(ScrollAd_Imgs);

            #endregion

            using (DbObject db = new DbObject())
            {
                // The LEFT JOIN keeps personal users with no matching forum user; their nickname
                // comes back null.
                rptUsers.DataSource = db.SelectTable("SELECT TOP 10 puid,visits,albumcount,picount,face,t2.username as nickname FROM mry_personuser AS T1 LEFT JOIN dnt_users AS T2 ON T1.bbsuid = T2.uid ORDER BY visits DESC");
                rptUsers.DataBind();

                foreach (string[] item in Utils.arrAlbumCategorys)
                {
                    // Keyed by the category id in item[0], so a repeated id in the category list
                    // would make Add throw.
                    if (item[1] == "1")
                        RecommandAlbums.Add(item[0], db.SelectTable(string.Format("select top 2 t2.username,t1.* from mry_personalbum as t1 left join dnt_users as t2 on t1.bbsuid = t2.uid WHERE cid = {0} and photocount > 0 ORDER BY clicks DESC", item[0])));
                }
            }
        }
    }

}
