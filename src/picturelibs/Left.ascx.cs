using System;
using System.Collections.Generic;
using System.Data;
using Marry.DAL.Base;

/// <summary>
///图库左栏(picturelibs/Left.ascx)：相册分类及各分类下有照片的相册数
///</summary>
public class picturelibs_Left : System.Web.UI.UserControl
{
    protected Dictionary<string, string> totals = new Dictionary<string, string>();

    protected void Page_Load(object sender, EventArgs e)
    {
        using (DbObject db = new DbObject())
        {
            foreach (DataRow row in db.SelectTable("SELECT cid, count(*) AS ccount FROM mry_businessalbum WHERE photocount > 0 GROUP BY cid").Rows)
                totals[row["cid"].ToString()] = row["ccount"].ToString();
        }
    }

    protected string Total(string cid)
    {
        return totals.ContainsKey(cid) ? totals[cid] : "0";
    }
}
