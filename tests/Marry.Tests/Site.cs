using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Net;
using System.Runtime.InteropServices;
using System.Text;
using System.Text.RegularExpressions;
using System.Web;

namespace Marry.Tests
{
    /// <summary>The site that site.sh started: its address, its database and its folder.</summary>
    public static class Site
    {
        public const string Url = "http://127.0.0.1:8080";
        public const string ConnectionString = "Data Source=127.0.0.1,14330;Initial Catalog=marry;User ID=sa;Password=sa";
        public static readonly string WebDir = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../web"));

        /// <summary>A name no other test run has used.</summary>
        public static string Unique(string prefix)
        {
            return prefix + Guid.NewGuid().ToString("N").Substring(0, 8);
        }

        public static object Scalar(string sql)
        {
            using (var conn = new SqlConnection(ConnectionString))
            {
                conn.Open();
                return new SqlCommand(sql, conn).ExecuteScalar();
            }
        }

        public static int Execute(string sql)
        {
            using (var conn = new SqlConnection(ConnectionString))
            {
                conn.Open();
                return new SqlCommand(sql, conn).ExecuteNonQuery();
            }
        }

        public static int Id(string sql) { return Convert.ToInt32(Scalar(sql)); }

        /// <summary>Runs an INSERT; returns the new row's identity.</summary>
        public static int Insert(string sql) { return Id(sql + "; SELECT @@IDENTITY"); }

        public static int Count(string html, string text) { return Regex.Matches(html, Regex.Escape(text)).Count; }

        /// <summary>A file the site saved under /uploadfiles/.</summary>
        public static string Upfile(string name) { return Path.Combine(WebDir, "uploadfiles", name); }

        /// <summary>A small PNG, made here.</summary>
        public static byte[] Png(int w = 40, int h = 30)
        {
            using (var bmp = new Bitmap(w, h))
            using (var g = Graphics.FromImage(bmp))
            using (var ms = new MemoryStream())
            {
                g.Clear(Color.CornflowerBlue);
                bmp.Save(ms, ImageFormat.Png);
                return ms.ToArray();
            }
        }

        /// <summary>The FileUpload1, FileUpload2, … fields: (file name, bytes) each; name "" is none chosen, as a browser sends it.</summary>
        public static Dictionary<string, Tuple<string, byte[]>> Files(params Tuple<string, byte[]>[] files)
        {
            var d = new Dictionary<string, Tuple<string, byte[]>>();
            for (int i = 0; i < files.Length; i++)
                d["FileUpload" + (i + 1)] = files[i];
            return d;
        }

        public static Dictionary<string, Tuple<string, byte[]>> Upload(string name, byte[] bytes) { return Files(Tuple.Create(name, bytes)); }

        public static Dictionary<string, Tuple<string, byte[]>> NoUpload() { return Upload("", new byte[0]); }

        /// <summary>Reads the captcha of the browser's session as a person would: draws the digits as /ValidateCode.aspx does until the picture matches.</summary>
        public static string Captcha(Browser b)
        {
            var req = (HttpWebRequest)WebRequest.Create(Url + "/ValidateCode.aspx");
            req.CookieContainer = b.Cookies;
            byte[] served;
            using (var resp = req.GetResponse())
            using (var ms = new MemoryStream())
            {
                resp.GetResponseStream().CopyTo(ms);
                using (var img = new Bitmap(new MemoryStream(ms.ToArray())))
                    served = Pixels(img);
            }
            using (var font = new Font(FontFamily.GenericSansSerif, 12, FontStyle.Bold))
                for (int i = 0; i < 10000; i++)
                    using (var img = new Bitmap(60, 22))
                    {
                        using (var g = Graphics.FromImage(img))
                        {
                            g.Clear(Color.White);
                            g.DrawRectangle(Pens.Gray, 0, 0, img.Width - 1, img.Height - 1);
                            g.DrawString(i.ToString("0000"), font, Brushes.DarkBlue, 6, 2);
                        }
                        if (Pixels(img).SequenceEqual(served)) return i.ToString("0000");
                    }
            throw new Exception("captcha not read");
        }

        static byte[] Pixels(Bitmap img)
        {
            var d = img.LockBits(new Rectangle(0, 0, img.Width, img.Height), ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);
            var a = new byte[d.Stride * d.Height];
            Marshal.Copy(d.Scan0, a, 0, a.Length);
            img.UnlockBits(d);
            return a;
        }
    }

    /// <summary>What the admin pages share: a signed-in admin, LinkButton clicks, the row links of a list.</summary>
    public static class Admin
    {
        public static Browser Sign() { return new Browser().AsAdmin(); }

        /// <summary>Clicks a LinkButton (btnOK, btnSearch) with the form's fields changed as given.</summary>
        public static string Click(Browser b, string linkId, params string[] nameValues)
        {
            return b.DoPostBack(linkId, "", nameValues);
        }

        public static string ClickFiles(Browser b, string linkId, Dictionary<string, Tuple<string, byte[]>> files, params string[] nameValues)
        {
            var all = new List<string> { "__EVENTTARGET", b.Field(linkId), "__EVENTARGUMENT", "" };
            all.AddRange(nameValues);
            return b.PostBackFiles(null, files, all.ToArray());
        }

        /// <summary>The __doPostBack target of the row command (e.g. "lnkDelete") in the table row that shows text.</summary>
        public static string RowCommand(Browser b, string text, string command)
        {
            foreach (Match row in Regex.Matches(b.Html, "<tr>.*?</tr>", RegexOptions.Singleline))
                if (row.Value.Contains(text))
                {
                    var m = Regex.Match(row.Value, "__doPostBack\\((?:'|&#39;)([^'&]*\\$" + command + ")");
                    if (m.Success) return m.Groups[1].Value;
                }
            throw new Exception("no " + command + " in a row with " + text + ":\n" + b.Html);
        }
    }

    /// <summary>A browser: keeps cookies, gets pages and posts their forms back.</summary>
    public class Browser
    {
        public readonly CookieContainer Cookies = new CookieContainer();
        public string Html = "";
        public string Location = "";
        public int Status;
        public string ContentType = "";

        /// <summary>Signs in as the admin: the seeded forum user 1, whom the forum marks as its administrator (adminid 1).</summary>
        public Browser AsAdmin()
        {
            return AsUser(1, 0, 1, "tester");
        }

        /// <summary>Signs in as Utils.Login writes the cookie (utype 0 person, 1 business; uid = puid or buid), signed with web.config's login_key.</summary>
        public Browser AsUser(int bbsuid, int utype, int uid, string uname)
        {
            string key = Regex.Match(File.ReadAllText(Path.Combine(Site.WebDir, "web.config")), "key=\"login_key\" value=\"([^\"]*)\"").Groups[1].Value;
            string sign;
            using (var hmac = new System.Security.Cryptography.HMACSHA256(Encoding.UTF8.GetBytes(key)))
                sign = BitConverter.ToString(hmac.ComputeHash(Encoding.UTF8.GetBytes(bbsuid + "|" + utype + "|" + uid + "|" + uname + "|1000"))).Replace("-", "");
            Cookies.Add(new Cookie("islogined", "userid=" + bbsuid + "&utype=" + utype + "&uid=" + uid + "&uname=" + uname + "&expires=1000&sign=" + sign, "/", "127.0.0.1"));
            return this;
        }

        public string Get(string path)
        {
            return Send(Request(path, "GET"));
        }

        /// <summary>Posts the page's form back as a browser does: every field as shown, the changes given, and the button pressed.</summary>
        public string PostBack(string button, params string[] nameValues)
        {
            var fields = FormFields();
            for (int i = 0; i < nameValues.Length; i += 2)
                fields[Field(nameValues[i])] = nameValues[i + 1];
            if (button != null)
                fields[Field(button)] = "submit";
            return Post(FormAction(), fields, null);
        }

        /// <summary>As PostBack, with files: field name → (file name, bytes).</summary>
        public string PostBackFiles(string button, Dictionary<string, Tuple<string, byte[]>> files, params string[] nameValues)
        {
            var fields = FormFields();
            for (int i = 0; i < nameValues.Length; i += 2)
                fields[Field(nameValues[i])] = nameValues[i + 1];
            if (button != null)
                fields[Field(button)] = "submit";
            var named = new Dictionary<string, Tuple<string, byte[]>>();
            foreach (var f in files)
                named[Field(f.Key)] = f.Value;
            return Post(FormAction(), fields, named);
        }

        /// <summary>Follows a __doPostBack link (LinkButton, paging) of the page, with the form's fields changed as given.</summary>
        public string DoPostBack(string target, string argument, params string[] nameValues)
        {
            var all = new List<string> { "__EVENTTARGET", Field(target), "__EVENTARGUMENT", argument };
            all.AddRange(nameValues);
            return PostBack(null, all.ToArray());
        }

        /// <summary>The full name of a control whose ID ends as given (e.g. "txtTitle" → "ctl00$ContentPlaceHolder1$txtTitle").</summary>
        public string Field(string id)
        {
            if (id.StartsWith("__")) return id;
            var m = Regex.Match(Html, "(?:name=\"|__doPostBack\\(&#39;|__doPostBack\\(')([^\"'&]*\\$" + Regex.Escape(id) + "|" + Regex.Escape(id) + ")[\"'&]");
            return m.Success ? HttpUtility.HtmlDecode(m.Groups[1].Value) : id;
        }

        Dictionary<string, string> FormFields()
        {
            var fields = new Dictionary<string, string>();
            foreach (Match m in Regex.Matches(Html, "<input[^>]*>", RegexOptions.IgnoreCase))
            {
                string tag = m.Value, name = Attr(tag, "name"), type = (Attr(tag, "type") ?? "text").ToLower();
                if (name == null || type == "submit" || type == "button" || type == "image" || type == "file") continue;
                if ((type == "checkbox" || type == "radio") && !Regex.IsMatch(tag, "checked", RegexOptions.IgnoreCase)) continue;
                fields[name] = Attr(tag, "value") ?? (type == "checkbox" ? "on" : "");
            }
            foreach (Match m in Regex.Matches(Html, "<textarea[^>]*name=\"([^\"]*)\"[^>]*>(.*?)</textarea>", RegexOptions.Singleline | RegexOptions.IgnoreCase))
                fields[HttpUtility.HtmlDecode(m.Groups[1].Value)] = HttpUtility.HtmlDecode(m.Groups[2].Value.TrimStart('\r', '\n'));
            foreach (Match m in Regex.Matches(Html, "<select[^>]*name=\"([^\"]*)\"[^>]*>(.*?)</select>", RegexOptions.Singleline | RegexOptions.IgnoreCase))
            {
                var opt = Regex.Match(m.Groups[2].Value, "<option[^>]*selected[^>]*value=\"([^\"]*)\"|<option[^>]*value=\"([^\"]*)\"[^>]*selected", RegexOptions.IgnoreCase);
                if (!opt.Success) opt = Regex.Match(m.Groups[2].Value, "<option[^>]*value=\"([^\"]*)\"", RegexOptions.IgnoreCase);
                if (opt.Success) fields[HttpUtility.HtmlDecode(m.Groups[1].Value)] = HttpUtility.HtmlDecode(opt.Groups[1].Success ? opt.Groups[1].Value : opt.Groups[2].Value);
            }
            return fields;
        }

        string FormAction()
        {
            var m = Regex.Match(Html, "<form[^>]*action=\"([^\"]*)\"", RegexOptions.IgnoreCase);
            string action = m.Success ? HttpUtility.HtmlDecode(m.Groups[1].Value) : "";
            return new Uri(new Uri(Location), action).PathAndQuery;
        }

        static string Attr(string tag, string name)
        {
            var m = Regex.Match(tag, "\\s" + name + "=\"([^\"]*)\"", RegexOptions.IgnoreCase);
            return m.Success ? HttpUtility.HtmlDecode(m.Groups[1].Value) : null;
        }

        public string Post(string path, Dictionary<string, string> fields, Dictionary<string, Tuple<string, byte[]>> files)
        {
            var req = Request(path, "POST");
            var body = new MemoryStream();
            if (files == null)
            {
                var sb = new StringBuilder();
                foreach (var f in fields)
                    sb.Append(sb.Length > 0 ? "&" : "").Append(HttpUtility.UrlEncode(f.Key)).Append('=').Append(HttpUtility.UrlEncode(f.Value));
                var bytes = Encoding.UTF8.GetBytes(sb.ToString());
                body.Write(bytes, 0, bytes.Length);
                req.ContentType = "application/x-www-form-urlencoded";
            }
            else
            {
                string boundary = "----marry" + Guid.NewGuid().ToString("N");
                Action<string> write = s => { var b = Encoding.UTF8.GetBytes(s); body.Write(b, 0, b.Length); };
                foreach (var f in fields)
                    write("--" + boundary + "\r\nContent-Disposition: form-data; name=\"" + f.Key + "\"\r\n\r\n" + f.Value + "\r\n");
                foreach (var f in files)
                {
                    write("--" + boundary + "\r\nContent-Disposition: form-data; name=\"" + f.Key + "\"; filename=\"" + f.Value.Item1 + "\"\r\nContent-Type: application/octet-stream\r\n\r\n");
                    body.Write(f.Value.Item2, 0, f.Value.Item2.Length);
                    write("\r\n");
                }
                write("--" + boundary + "--\r\n");
                req.ContentType = "multipart/form-data; boundary=" + boundary;
            }
            using (var s = req.GetRequestStream())
                body.WriteTo(s);
            return Send(req);
        }

        HttpWebRequest Request(string path, string method)
        {
            var req = (HttpWebRequest)WebRequest.Create(path.StartsWith("http") ? path : Site.Url + path);
            req.Method = method;
            req.CookieContainer = Cookies;
            if (Location != "") req.Referer = new Uri(Location).AbsoluteUri;
            req.AllowAutoRedirect = false;
            req.Timeout = 60000;
            return req;
        }

        /// <summary>Sends the request and follows redirects as a browser does; Html, Status and Location tell where it landed.</summary>
        string Send(HttpWebRequest req)
        {
            for (int hops = 0; ; hops++)
            {
                HttpWebResponse resp;
                try { resp = (HttpWebResponse)req.GetResponse(); }
                catch (WebException e) when (e.Response != null) { resp = (HttpWebResponse)e.Response; }
                using (resp)
                {
                    Status = (int)resp.StatusCode;
                    Location = resp.ResponseUri.ToString();
                    ContentType = resp.ContentType;
                    using (var r = new StreamReader(resp.GetResponseStream(), Encoding.UTF8))
                        Html = r.ReadToEnd();
                    string next = resp.Headers["Location"];
                    if (Status < 300 || Status >= 400 || next == null || hops > 5)
                        return Html;
                    req = Request(new Uri(resp.ResponseUri, next).ToString(), "GET");
                }
            }
        }
    }
}
