using System;
using Xunit;
using static Marry.Tests.Site;

namespace Marry.Tests
{
    // Admin: merchants' e-coupons, activities, consultation board and reservations (/admini/, issue 7).
    public class AdminShopTests
    {
        /// <summary>A merchant (mry_businessuser) named by a unique company name.</summary>
        static int Merchant()
        {
            string name = Site.Unique("shop");
            Site.Execute("INSERT INTO mry_businessuser (companyname) VALUES ('" + name + "')");
            return Id("SELECT buid FROM mry_businessuser WHERE companyname = '" + name + "'");
        }

        // ---- e-coupons ----

        [Fact]
        public void CouponsAddedThroughTheManagePageAreListedAndFound()
        {
            int buid = Merchant();
            string t1 = Site.Unique("cpn"), t2 = Site.Unique("cpn");
            foreach (var t in new[] { t1, t2 })
            {
                var b = Admin.Sign();
                b.Get("/admini/Mry_businesscouponManage.aspx");
                Admin.Click(b, "btnOK", "txtbuid", buid.ToString(), "txtstartdate", "2026-01-01", "txtenddate", "2026-12-31", "txttitle", t, "txtpicurl", "/upload/c.jpg");
                Assert.Equal(200, b.Status);
            }
            Assert.Equal(2, Id("SELECT COUNT(*) FROM mry_businesscoupon WHERE buid = " + buid + " AND enabled = 0"));
            var l = Admin.Sign();
            l.Get("/admini/Mry_businesscouponlist.aspx");
            Assert.Contains(t1, l.Html);
            Assert.Contains(t2, l.Html);
            Admin.Click(l, "btnSearch", "txtKeywords", t1);
            Assert.Contains("keywords=" + t1, l.Location);
            Assert.Contains(t1, l.Html);
            Assert.DoesNotContain(t2, l.Html);
        }

        [Fact]
        public void CouponEditKeepsItsEnabledFlag()
        {
            string t = Site.Unique("cpe");
            Site.Execute("INSERT INTO mry_businesscoupon (buid, title, enabled) VALUES (1, '" + t + "', 1)");
            var b = Admin.Sign();
            b.Get("/admini/Mry_businesscouponlist.aspx?keywords=" + t);
            b.DoPostBack(Admin.RowCommand(b, t, "btnUpdate"), "");
            Assert.Contains("Mry_businesscouponManage.aspx?id=", b.Location);
            Assert.Contains("value=\"" + t + "\"", b.Html);
            Admin.Click(b, "btnOK", "txttitle", t + "x", "txtenddate", "2027-02-03");
            Assert.Equal(1, Id("SELECT COUNT(*) FROM mry_businesscoupon WHERE title = '" + t + "x' AND enabled = 1"));
            Assert.Equal(new DateTime(2027, 2, 3), Convert.ToDateTime(Site.Scalar("SELECT enddate FROM mry_businesscoupon WHERE title = '" + t + "x'")));
        }

        [Fact]
        public void CouponDeleteGoesBackToTheList()
        {
            string t = Site.Unique("cpd");
            Site.Execute("INSERT INTO mry_businesscoupon (buid, title) VALUES (1, '" + t + "')");
            var b = Admin.Sign();
            b.Get("/admini/Mry_businesscouponlist.aspx?keywords=" + t);
            b.DoPostBack(Admin.RowCommand(b, t, "btnDelete"), "");
            Assert.Contains("Mry_businesscouponlist.aspx?keywords=" + t, b.Location);
            Assert.DoesNotContain(t + "<", b.Html);
            Assert.Equal(0, Id("SELECT COUNT(*) FROM mry_businesscoupon WHERE title = '" + t + "'"));
        }

        // ---- activities ----

        [Fact]
        public void ActivitiesAddedThroughTheManagePageAreListedAndFoundByTheirDataFile()
        {
            int buid = Merchant();
            string n1 = Site.Unique("act"), n2 = Site.Unique("act");
            foreach (var n in new[] { n1, n2 })
            {
                var b = Admin.Sign();
                b.Get("/admini/Mry_businessactivityManage.aspx");
                Admin.Click(b, "btnOK", "txtbuid", buid.ToString(), "txtactivityname", n, "txtstartdate", "2026-05-01", "txtenddate", "2026-05-03",
                    "txtdescr", "data/activity/" + n + ".txt", "txtpicurl", "/upload/a.jpg");
            }
            var l = Admin.Sign();
            l.Get("/admini/Mry_businessactivitylist.aspx");
            Assert.Contains(n1, l.Html);
            Assert.Contains(n2, l.Html);
            // the keyword search looks in buid and descrfile (the file path holds the activity's name here)
            l.Get("/admini/Mry_businessactivitylist.aspx?keywords=" + n2);
            Assert.Equal(200, l.Status);
            Assert.Contains(n2, l.Html);
            Assert.DoesNotContain(n1, l.Html);
            l.Get("/admini/Mry_businessactivitylist.aspx?keywords=" + buid);
            Assert.Contains(n1, l.Html);
        }

        [Fact]
        public void ActivityEditShowsAndSavesTheDataFilePath()
        {
            string n = Site.Unique("ace");
            Site.Execute("INSERT INTO mry_businessactivity (buid, activityname, descrfile) VALUES (1, '" + n + "', 'data/" + n + ".txt')");
            var b = Admin.Sign();
            b.Get("/admini/Mry_businessactivitylist.aspx?keywords=" + n);
            b.DoPostBack(Admin.RowCommand(b, n, "btnUpdate"), "");
            Assert.Contains("value=\"data/" + n + ".txt\"", b.Html);
            Admin.Click(b, "btnOK", "txtactivityname", n + "x", "txtdescr", "data/" + n + "-2.txt");
            Assert.Equal(1, Id("SELECT COUNT(*) FROM mry_businessactivity WHERE activityname = '" + n + "x' AND descrfile = 'data/" + n + "-2.txt'"));
        }

        [Fact]
        public void ActivityDeleteGoesBackToTheList()
        {
            string n = Site.Unique("acd");
            Site.Execute("INSERT INTO mry_businessactivity (buid, activityname, descrfile) VALUES (1, '" + n + "', '" + n + "')");
            var b = Admin.Sign();
            b.Get("/admini/Mry_businessactivitylist.aspx?keywords=" + n);
            b.DoPostBack(Admin.RowCommand(b, n, "btnDelete"), "");
            Assert.Contains("Mry_businessactivitylist.aspx", b.Location);
            Assert.Equal(0, Id("SELECT COUNT(*) FROM mry_businessactivity WHERE activityname = '" + n + "'"));
        }

        // ---- consultation board ----

        [Fact]
        public void QuestionsAreListedAndFoundByAskerOrMerchant()
        {
            int buid = Merchant();
            string a1 = Site.Unique("qa"), a2 = Site.Unique("qa");
            foreach (var a in new[] { a1, a2 })
                Site.Execute("INSERT INTO mry_businessquestions (buid, bbsuid, postuname, content, ip) VALUES (" + buid + ", 1, '" + a + "', 'how much?', '10.0.0.1')");
            var b = Admin.Sign();
            b.Get("/admini/Mry_businessquestionslist.aspx?keywords=" + a1);
            Assert.Contains(a1, b.Html);
            Assert.DoesNotContain(a2, b.Html);
            b.Get("/admini/Mry_businessquestionslist.aspx?keywords=" + buid);
            Assert.Contains(a1, b.Html);
            Assert.Contains(a2, b.Html);
        }

        [Fact]
        public void QuestionAddedThroughTheManagePageIsSaved()
        {
            string a = Site.Unique("qm");
            var b = Admin.Sign();
            b.Get("/admini/Mry_businessquestionsManage.aspx");
            Admin.Click(b, "btnOK", "txtbuid", "1", "txtbbsuid", "1", "txtpostuname", a, "txtEmail", "a@example.com", "txtcontent", "price?", "txtpostdate", "2026-03-04", "txtask", "");
            Assert.Equal(1, Id("SELECT COUNT(*) FROM mry_businessquestions WHERE postuname = '" + a + "' AND email = 'a@example.com'"));
        }

        [Fact]
        public void TheMerchantsAnswerIsSavedWithItsDateAndTheReadFlagKept()
        {
            string a = Site.Unique("qe");
            Site.Execute("INSERT INTO mry_businessquestions (buid, bbsuid, postuname, content, readed, askdate) VALUES (1, 1, '" + a + "', 'open on sunday?', 1, '2000-01-01')");
            var b = Admin.Sign();
            b.Get("/admini/Mry_businessquestionslist.aspx?keywords=" + a);
            b.DoPostBack(Admin.RowCommand(b, a, "btnUpdate"), "");
            Assert.Contains("open on sunday?", b.Html);
            Admin.Click(b, "btnOK", "txtask", "yes, 9-17");
            Assert.Equal(1, Id("SELECT COUNT(*) FROM mry_businessquestions WHERE postuname = '" + a + "' AND ask = 'yes, 9-17' AND readed = 1"));
            Assert.True(Convert.ToDateTime(Site.Scalar("SELECT askdate FROM mry_businessquestions WHERE postuname = '" + a + "'")) > new DateTime(2020, 1, 1));
            b.Get("/admini/Mry_businessquestionslist.aspx?keywords=" + a);
            Assert.Contains("yes, 9-17", b.Html);
        }

        [Fact]
        public void QuestionDeleteGoesBackToTheList()
        {
            string a = Site.Unique("qd");
            Site.Execute("INSERT INTO mry_businessquestions (buid, postuname) VALUES (1, '" + a + "')");
            var b = Admin.Sign();
            b.Get("/admini/Mry_businessquestionslist.aspx?keywords=" + a);
            b.DoPostBack(Admin.RowCommand(b, a, "btnDelete"), "");
            Assert.Contains("Mry_businessquestionslist.aspx", b.Location);
            Assert.Equal(0, Id("SELECT COUNT(*) FROM mry_businessquestions WHERE postuname = '" + a + "'"));
        }

        // ---- reservations ----

        [Fact]
        public void ReservationsAddedThroughTheManagePageAreListedAndFoundByIp()
        {
            int buid = Merchant();
            string n1 = Site.Unique("r"), n2 = Site.Unique("r");
            string ip = "10." + (buid % 250) + ".7.9";
            foreach (var n in new[] { n1, n2 })
            {
                var b = Admin.Sign();
                b.Get("/admini/Mry_businessreserveManage.aspx");
                Admin.Click(b, "btnOK", "txtbuid", buid.ToString(), "txtbbsuid", "1", "txtpostname", n, "txtreservedate", "2026-06-06",
                    "txttel", "123", "txtmemo", "two people", "txtpostdate", "2026-06-01", "txtip", n == n1 ? ip : "127.0.0.1");
            }
            var l = Admin.Sign();
            l.Get("/admini/Mry_businessreservelist.aspx");
            Assert.Contains(n1, l.Html);
            Assert.Contains(n2, l.Html);
            l.Get("/admini/Mry_businessreservelist.aspx?keywords=" + ip);
            Assert.Contains(n1, l.Html);
            Assert.DoesNotContain(n2, l.Html);
        }

        [Fact]
        public void ReservationEditKeepsTheReadFlag()
        {
            string n = Site.Unique("re");
            Site.Execute("INSERT INTO mry_businessreserve (buid, postname, ip, readed) VALUES (1, '" + n + "', '" + n + "', 1)");
            var b = Admin.Sign();
            b.Get("/admini/Mry_businessreservelist.aspx?keywords=" + n);
            b.DoPostBack(Admin.RowCommand(b, n, "btnUpdate"), "");
            Admin.Click(b, "btnOK", "txtmemo", "moved", "txtreservedate", "2026-07-08");
            Assert.Equal(1, Id("SELECT COUNT(*) FROM mry_businessreserve WHERE postname = '" + n + "' AND memo = 'moved' AND readed = 1"));
            Assert.Equal(new DateTime(2026, 7, 8), Convert.ToDateTime(Site.Scalar("SELECT reservedate FROM mry_businessreserve WHERE postname = '" + n + "'")));
        }

        [Fact]
        public void ReservationDeleteGoesBackToTheList()
        {
            string n = Site.Unique("rd");
            Site.Execute("INSERT INTO mry_businessreserve (buid, postname, ip) VALUES (1, '" + n + "', '" + n + "')");
            var b = Admin.Sign();
            b.Get("/admini/Mry_businessreservelist.aspx?keywords=" + n);
            b.DoPostBack(Admin.RowCommand(b, n, "btnDelete"), "");
            Assert.Contains("Mry_businessreservelist.aspx", b.Location);
            Assert.Equal(0, Id("SELECT COUNT(*) FROM mry_businessreserve WHERE postname = '" + n + "'"));
        }
    }
}
