using System;
using System.Data;
using System.Data.SqlClient;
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
                qpc.Add("keywords", name, QueryMethodOperator.Equal, QueryDataType.String);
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

        [Fact]
        public void TheTSqlThePagesSendGivesWhatSqlServerGives()
        {
            string name = Site.Unique("ts");
            Site.Execute("INSERT INTO mry_news (title, cid, postdate) VALUES ('" + name + "a', 7, '2020-01-02 10:00:00')");
            Site.Execute("INSERT INTO mry_news (title, cid, postdate) VALUES ('" + name + "b', 7, getdate())");
            Site.Execute("INSERT INTO mry_news (title, cid, postdate) VALUES ('" + name + "c', 7, getdate())");
            using (var db = new DbObject(Site.ConnectionString))
            {
                // TOP in a sub-query
                Assert.Equal(name + "c", db.BuildCommand("SELECT title FROM mry_news WHERE newsid IN (SELECT TOP 1 newsid FROM mry_news WHERE title LIKE '" + name + "%' ORDER BY newsid DESC)").ExecuteScalar());
                // datediff in days against getdate()
                int days = Convert.ToInt32(db.BuildCommand("SELECT datediff(d,postdate,getdate()) FROM mry_news where title = '" + name + "a'").ExecuteScalar());
                Assert.Equal((DateTime.Today - new DateTime(2020, 1, 2)).Days, days);
                // newest day first, then in random order within the day
                DataTable t = db.SelectTable("SELECT TOP 3 title FROM mry_news where title LIKE '" + name + "%' order by convert(nvarchar(10),postdate) desc, newid()");
                Assert.Equal(3, t.Rows.Count);
                Assert.Equal(name + "a", t.Rows[2]["title"]);
                // identity of the last insert on the same connection
                db.BuildCommand("INSERT INTO mry_news (title) VALUES (@title)", new SqlParameter("title", name + "d")).ExecuteNonQuery();
                long id = Convert.ToInt64(db.BuildCommand("Select @@Identity").ExecuteScalar());
                Assert.Equal(name + "d", db.BuildCommand("SELECT title FROM mry_news WHERE newsid = " + id).ExecuteScalar());
            }
        }

        [Fact]
        public void ASqlErrorReachesTheCallerAsSqlException()
        {
            using (var db = new DbObject(Site.ConnectionString))
            {
                Assert.Throws<SqlException>(() => db.SelectTable("SELECT * FROM mry_nosuchtable"));
                Assert.Equal(1, Convert.ToInt32(db.BuildCommand("SELECT 1").ExecuteScalar()));
            }
        }
    }
}
