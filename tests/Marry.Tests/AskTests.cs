using System;
using System.Data.SqlClient;
using System.Text.RegularExpressions;
using System.Web;
using Xunit;
using static Marry.Tests.Site;

namespace Marry.Tests
{
    // The Q&A section (/ask/): browse, search, ask, read and answer, vote; then the rules those rest on.
    public class AskTests
    {
        // ---- helpers ----

        /// <summary>A browser signed in as the test user: the user centre's master signs it in (cookie islogined).</summary>
        static Browser User()
        {
            var b = new Browser();
            b.Get("/lovecenter/SysMessage.aspx");
            Assert.NotNull(b.Cookies.GetCookies(new Uri(Site.Url))["islogined"]);
            return b;
        }

        /// <summary>Posts a question through /ask/PostQuestion.aspx; returns the browser, landed on the message page.</summary>
        static Browser Ask(Browser b, string subject, string cIds, string store, string content, string code = null)
        {
            b.Get("/ask/PostQuestion.aspx");
            string c = code ?? Captcha(b);
            b.PostBack("btnSubmit", "txtSubject", subject, "cIds", cIds, "editContent", content, "ddlStore", store, "txtValidateCode", c);
            return b;
        }

        static int NewQuestion(Browser b, string subject, string cIds = "1,101")
        {
            Ask(b, subject, cIds, "0", "<p>" + subject + " 的内容</p>");
            return Convert.ToInt32(Regex.Match(Message(b), @"/ask/Detail\.aspx\?id=(\d+)").Groups[1].Value);
        }

        /// <summary>The message page's address, decoded (Utils.ShowMessage sends msg and returnurl there).</summary>
        static string Message(Browser b)
        {
            return HttpUtility.UrlDecode(b.Location);
        }

        static int Points(string col)
        {
            return Id("SELECT " + col + " FROM mry_userinfoext WHERE uid = 1");
        }

        /// <summary>Inserts visible questions straight into the table (for counts and paging).</summary>
        static void InsertQuestions(string prefix, int n, int cateid, int subcateid, DateTime questiondate)
        {
            using (var conn = new SqlConnection(Site.ConnectionString))
            {
                conn.Open();
                for (int i = 0; i < n; i++)
                {
                    var cmd = new SqlCommand("INSERT INTO mry_asktopics (uid, poster, cateid, subcateid, subject, contentfile, questiondate, donedate, lastaskdate) VALUES (0, 'x', @c, @s, @subject, '', @q, @q, @l)", conn);
                    cmd.Parameters.AddWithValue("@c", cateid);
                    cmd.Parameters.AddWithValue("@s", subcateid);
                    cmd.Parameters.AddWithValue("@subject", prefix + i.ToString("00"));
                    cmd.Parameters.AddWithValue("@q", questiondate);
                    cmd.Parameters.AddWithValue("@l", DateTime.Now.AddDays(1).AddMilliseconds(i * 10));
                    cmd.ExecuteNonQuery();
                }
            }
        }

        // ---- one test a job ----

        [Fact]
        public void Browse_HomeCategoryStatusAndRewrittenPages()
        {
            string prefix = Site.Unique("genpai");
            InsertQuestions(prefix, 41, 2, 202, DateTime.Now);   // 婚纱摄影 / 婚礼跟拍 (slug genpai)
            var b = new Browser();

            b.Get("/ask/");
            Assert.Contains(prefix + "40", b.Html);                       // newest four of each sub-category
            Assert.Contains("charset=utf-8", b.ContentType);                // the host names the charset
            Assert.Contains("href=\"/ask/genpai/\"", b.Html);             // LeftCategorys
            int inSub = Id("SELECT count(topcid) FROM mry_asktopics WHERE ishide = 0 AND subcateid = 202");
            Assert.Contains(">婚礼跟拍</a> (" + inSub + ")", b.Html);

            b.Get("/ask/genpai/");
            Assert.Equal(200, b.Status);
            Assert.Equal(40, Count(b.Html, prefix));                      // 40 a page, newest first
            Assert.Contains(">婚礼跟拍</a> (" + inSub + ")", b.Html);     // ListTopTotal
            Assert.Contains("/ask/genpai/2/", b.Html);                    // the pager's rewritten link

            b.Get("/ask/genpai/2/");
            Assert.Contains(prefix + "00", b.Html);
            Assert.DoesNotContain(prefix + "40", b.Html);

            b.Get("/ask/a/");                                             // ListTopTotal counts a top-level category by cateid
            int inTop = Id("SELECT count(topcid) FROM mry_asktopics WHERE ishide = 0 AND cateid = 2");
            Assert.Contains(">婚纱摄影</a> (" + inTop + ")", Regex.Match(b.Html, "全部问题</a>:(.*?)</div>", RegexOptions.Singleline).Groups[1].Value);

            b.Get("/ask/sheying/");                                       // the parent category
            Assert.Contains(prefix + "40", b.Html);
            Assert.Contains("/ask/t/sheying/undone/", b.Html);            // status tabs

            b.Get("/ask/t/genpai/undone/");
            Assert.Contains(prefix + "40", b.Html);
            Assert.Contains("/ask/t/genpai/undone/2/", b.Html);
            b.Get("/ask/t/genpai/undone/2/");
            Assert.Contains(prefix + "00", b.Html);
            b.Get("/ask/t/genpai/done/");
            Assert.DoesNotContain(prefix, b.Html);
        }

        [Fact]
        public void Search_FindsBySubjectAndSendsToPostQuestionWhenNothingMatches()
        {
            string word = Site.Unique("kw");
            InsertQuestions("问" + word + "问", 1, 3, 301, DateTime.Now);
            var b = User();

            b.Get("/ask/AskList.aspx?keyword=" + word);
            Assert.Contains("<span>" + word + "</span>", b.Html);

            string none = Site.Unique("none");
            b.Get("/ask/AskList.aspx?keyword=" + none);
            Assert.Contains("/ask/PostQuestion.aspx?keyword=" + none, b.Location);
            Assert.Contains("value=\"" + none + "\"", b.Html);            // the subject box holds the keyword
        }

        [Fact]
        public void Ask_PostsTheQuestionAndTakesTheReward()
        {
            var b = User();
            b.Get("/ask/Ask.aspx");
            Assert.Contains("/ask/PostQuestion.aspx", b.Html);
            int stores = Points("askstores"), topics = Points("asktopics");

            string subject = Site.Unique("问题");
            Ask(b, subject, "2,201", "5", "<p>拍婚纱照要准备什么？</p>");

            Assert.Contains("问题提交成功", Message(b));
            int id = Id("SELECT topcid FROM mry_asktopics WHERE subject = '" + subject + "'");
            Assert.Contains("/ask/Detail.aspx?id=" + id, Message(b));
            Assert.Equal(2, Id("SELECT cateid FROM mry_asktopics WHERE topcid = " + id));
            Assert.Equal(201, Id("SELECT subcateid FROM mry_asktopics WHERE topcid = " + id));
            Assert.Equal(5, Id("SELECT store FROM mry_asktopics WHERE topcid = " + id));
            Assert.Equal(stores + 10 - 5, Points("askstores"));
            Assert.Equal(topics + 1, Points("asktopics"));
        }

        [Fact]
        public void ReadAndAnswer_ShowsTheQuestionAndCreditsTheAnswerer()
        {
            var b = User();
            string subject = Site.Unique("婚宴");
            int id = NewQuestion(b, subject, "1,102");

            b.Get("/ask/Detail.aspx?id=" + id);
            Assert.Contains("<h1>" + subject + "</h1>", b.Html);
            Assert.Contains("<p>" + subject + " 的内容</p>", b.Html);      // the content file
            Assert.Equal(1, Id("SELECT hots FROM mry_asktopics WHERE topcid = " + id));

            int stores = Points("askstores"), posts = Points("askposts");
            string answer = Site.Unique("answer");
            b.Get("/ask/AskPostItemPage.aspx?code=" + Captcha(b) + "&topcid=" + id + "&uid=1&asker=testuser&content=" + answer + "&isnick=false");
            Assert.Contains(answer, b.Html);
            Assert.Contains("/ask/VoteItem.aspx?postid=", b.Html);
            Assert.Equal(1, Id("SELECT asks FROM mry_asktopics WHERE topcid = " + id));
            Assert.Equal(stores + 10, Points("askstores"));
            Assert.Equal(posts + 1, Points("askposts"));

            b.Get("/ask/Detail.aspx?id=" + id);
            Assert.Contains(answer, b.Html);                              // through AskPostItem
            Assert.Contains("<b>testuser</b>", b.Html);
        }

        [Fact]
        public void Vote_CountsARecommandForTheAnswer()
        {
            var b = User();
            int id = NewQuestion(b, Site.Unique("vote"));
            string answer = Site.Unique("good");
            b.Get("/ask/AskPostItemPage.aspx?code=" + Captcha(b) + "&topcid=" + id + "&uid=1&asker=a&content=" + answer);
            int postid = Id("SELECT postid FROM mry_askposts WHERE topcid = " + id);

            b.Get("/ask/VoteItem.aspx?postid=" + postid);
            b.Get("/ask/VoteItem.aspx?postid=" + postid);
            Assert.Equal(2, Id("SELECT recommands FROM mry_askposts WHERE postid = " + postid));
            b.Get("/ask/Detail.aspx?id=" + id);
            Assert.Contains("<span class=\"recommands\">2</span>", b.Html);
        }

        // ---- rules and error paths ----

        [Fact]
        public void AskAndPostQuestion_SendVisitorsToLogin()
        {
            foreach (string page in new[] { "/ask/Ask.aspx", "/ask/PostQuestion.aspx" })
            {
                var b = new Browser();
                b.Get(page);
                Assert.Contains("/msg.aspx", b.Location);
                Assert.Contains("必须登录", Message(b));
                Assert.Contains("returnurl=/Login.aspx?returnurl=/ask/PostQuestion.aspx", Message(b));
            }
        }

        [Fact]
        public void PostQuestion_WrongCaptchaOrEmptyContent_IsRefused()
        {
            var b = User();
            string subject = Site.Unique("wrong");
            b.Get("/ask/PostQuestion.aspx");
            string code = ((int.Parse(Captcha(b)) + 1) % 10000).ToString("0000");
            Ask(b, subject, "1,101", "0", "内容", code);
            Assert.Contains("验证码错误", Message(b));

            Ask(b, subject, "1,101", "0", "");
            Assert.Contains("内容不允许为空", Message(b));
            Assert.Equal(0, Id("SELECT count(topcid) FROM mry_asktopics WHERE subject = '" + subject + "'"));
        }

        [Fact]
        public void PostQuestion_RewardAboveThePoints_IsRefused()
        {
            var b = User();
            if (Id("SELECT count(uid) FROM mry_userinfoext WHERE uid = 1") == 0)
                Site.Execute("INSERT INTO mry_userinfoext (uid) VALUES (1)");
            Site.Execute("UPDATE mry_userinfoext SET askstores = 0 WHERE uid = 1");
            int topics = Points("asktopics");

            string subject = Site.Unique("poor");
            Ask(b, subject, "1,101", "100", "内容");
            Assert.Contains("不足以支付", Message(b));
            Assert.Equal(0, Id("SELECT count(topcid) FROM mry_asktopics WHERE subject = '" + subject + "'"));
            Assert.Equal(0, Points("askstores"));
            Assert.Equal(topics, Points("asktopics"));
        }

        [Fact]
        public void Answer_WrongCaptchaWritesZero_AndAnonymousAnswerLeavesTheCount()
        {
            var b = User();
            int id = NewQuestion(b, Site.Unique("anon"));

            var visitor = new Browser();
            string code = ((int.Parse(Captcha(visitor)) + 1) % 10000).ToString("0000");
            visitor.Get("/ask/AskPostItemPage.aspx?code=" + code + "&topcid=" + id + "&uid=0&asker=v&content=x");
            Assert.Equal("0", visitor.Html.Trim());
            Assert.Equal(0, Id("SELECT count(postid) FROM mry_askposts WHERE topcid = " + id));

            visitor.Get("/ask/AskPostItemPage.aspx?code=" + Captcha(visitor) + "&topcid=" + id + "&uid=0&asker=v&content=x&isnick=true");
            Assert.Equal(1, Id("SELECT count(postid) FROM mry_askposts WHERE topcid = " + id + " AND isanonymity = 1"));
            Assert.Equal(0, Id("SELECT asks FROM mry_asktopics WHERE topcid = " + id));
        }

        [Fact]
        public void Detail_UnknownQuestionGoesBackToAskHome_OldQuestionIsDone()
        {
            var b = new Browser();
            b.Get("/ask/Detail.aspx?id=999999999");
            Assert.Contains("无法找到", Message(b));
            Assert.Contains("returnurl=/ask/", Message(b));

            string subject = Site.Unique("old");
            InsertQuestions(subject, 1, 3, 302, DateTime.Now.AddDays(-15));
            int id = Id("SELECT topcid FROM mry_asktopics WHERE subject = '" + subject + "00'");
            b.Get("/ask/Detail.aspx?id=" + id);
            Assert.Contains("已解决", b.Html);
            Assert.Equal(1, Id("SELECT isdone FROM mry_asktopics WHERE topcid = " + id));
        }
    }
}
