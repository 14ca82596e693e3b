using System;
using System.Data;
using Marry.DAL;
using Marry.DAL.Base;
using Marry.DAL.Details;
using Xunit;

namespace Marry.Tests
{
    /// <summary>The data layer through the SQL Server stand-in, as the pages use it.</summary>
    public class DataLayerTests
    {
        [Fact]
        public void EntityRoundTripAsAPageDoesIt()
        {
            string name = Site.Unique("rt");
            using (var dal = new Mry_friendlinks(Site.ConnectionString))
            {
                var d = new Mry_friendlinksDetails();
                d.Fill(name + "一", name, "", "http://a.example.com", true, false);
                long id1 = dal.Add(d);
                d.Fill(name + "二", name, "", "http://b.example.com", false, true);
                long id2 = dal.Add(d);
                Assert.Equal(id1 + 1, id2);

                var got = dal.GetDetails((int)id1);
                Assert.Equal(name + "一", got.sitename);
                Assert.True(got.ishome);

                var qpc = new QueryParamsCollection();
                qpc.Add("keywords", name, QueryMethodOperator.Equation, QueryDataType.String);
                int records = 0, pages = 0;
                DataTable page = dal.GetDataSource(1, 1, ref records, ref pages, qpc);
                Assert.Equal(2, records);
                Assert.Equal(2, pages);
                Assert.Single(page.Rows);
                Assert.Equal((int)id2, Convert.ToInt32(page.Rows[0]["flid"]));   // pk desc
                page = dal.GetDataSource(2, 1, ref records, ref pages, qpc);
                Assert.Equal((int)id1, Convert.ToInt32(page.Rows[0]["flid"]));

                got.sitename = name + "改";
                dal.Update(got);
                Assert.Equal(name + "改", dal.GetDetails((int)id1).sitename);

                dal.Delete((int)id1);
                records = 0;
                dal.GetDataSource(1, 10, ref records, ref pages, qpc);
                Assert.Equal(1, records);
            }
        }

        [Fact]
        public void PageReadsViewsAndDerivedTablesAndCanSkipCounting()
        {
            string name = Site.Unique("pv");
            Site.Execute("INSERT INTO mry_news (title, cid, parentcid) VALUES ('" + name + "', 1, 1)");
            Site.Execute("INSERT INTO mry_ads (keywords, chsname, newsid, isnews) SELECT '" + name + "', 'x', newsid, 1 FROM mry_news WHERE title = '" + name + "'");
            using (var db = new DbObject(Site.ConnectionString))
            {
                int records = 0, pages = 0;
                DataTable t = db.Page("v_AdsNewsName", "adid", "adid,title", "", "where keywords = '" + name + "'", 0, 10, ref records, ref pages);
                Assert.Equal(name, t.Rows[0]["title"]);
                Assert.Equal(1, records);

                records = -1;
                t = db.Page("(SELECT a.adid, n.title FROM mry_ads AS a LEFT JOIN mry_news AS n ON a.newsid = n.newsid) as t3", "adid", "", "adid desc",
                    "title = '" + name + "'", 1, 10, ref records, ref pages);
                Assert.Equal(name, t.Rows[0]["title"]);
                Assert.Equal(-1, records);
            }
        }
    }
}
