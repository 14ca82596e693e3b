// Stand-in for the Discuz!NT forum's toolkit (Discuz.Toolkit.dll) for running the Marry site here.
// The real toolkit talks to the forum's web API; this one holds only what the site calls:
// DiscuzSession.Login checks the user's password against dnt_users through the `forum`
// connection string and opens a session; GetSessionFromToken finds a session Login opened
// (kept in memory, the token being the session's SessionKey); session_info holds the current one.
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data.SqlClient;
using System.Security.Cryptography;
using System.Text;

namespace Discuz.Toolkit
{
    /// <summary>A signed-in forum user's session.</summary>
    public class SessionInfo
    {
        public string SessionKey;
        public int UId;
        public string UserName;
        /// <summary>Unix time (seconds) at which the session ends.</summary>
        public long Expires;
    }

    /// <summary>A failed toolkit call (wrong password, unknown token, no such user).</summary>
    public class DiscuzException : Exception
    {
        public DiscuzException(string message) : base(message) { }
    }

    public class DiscuzSession
    {
        private static readonly Dictionary<string, SessionInfo> sessions = new Dictionary<string, SessionInfo>();

        public string ApiKey { get; private set; }
        public string Secret { get; private set; }
        public string Url { get; private set; }

        /// <summary>The current session (null until Login or GetSessionFromToken gives one).</summary>
        public SessionInfo session_info { get; set; }

        public DiscuzSession() { }

        public DiscuzSession(string api_key, string secret, string url)
        {
            ApiKey = api_key;
            Secret = secret;
            Url = url;
        }

        /// <summary>
        /// Signs forum user <paramref name="uid"/> in with <paramref name="password"/> (plain, or its
        /// MD5 hex when <paramref name="isMD5Passwd"/>) for <paramref name="expires"/> seconds, and makes
        /// the new session session_info. Throws DiscuzException when the user or password is wrong.
        /// </summary>
        public void Login(int uid, string password, bool isMD5Passwd, int expires, string cookieDomain)
        {
            string hash = isMD5Passwd ? (password ?? "") : Md5Hex(password ?? "");
            string userName = null;
            string stored = null;
            ConnectionStringSettings cs = ConfigurationManager.ConnectionStrings["forum"];
            if (cs == null)
                throw new DiscuzException("connection string 'forum' is not configured");
            using (SqlConnection conn = new SqlConnection(cs.ConnectionString))
            using (SqlCommand cmd = new SqlCommand("SELECT username, password FROM dnt_users WHERE uid = @uid", conn))
            {
                cmd.Parameters.Add(new SqlParameter("uid", uid));
                conn.Open();
                using (SqlDataReader reader = cmd.ExecuteReader())
                {
                    if (reader.Read())
                    {
                        userName = Convert.ToString(reader[0]);
                        stored = Convert.ToString(reader[1]);
                    }
                }
            }
            if (userName == null)
                throw new DiscuzException("no forum user " + uid);
            if (!string.Equals(stored, hash, StringComparison.OrdinalIgnoreCase))
                throw new DiscuzException("wrong password for forum user " + uid);

            SessionInfo info = new SessionInfo();
            info.SessionKey = Guid.NewGuid().ToString("N");
            info.UId = uid;
            info.UserName = userName;
            info.Expires = UnixNow() + expires;
            lock (sessions)
                sessions[info.SessionKey] = info;
            session_info = info;
        }

        /// <summary>
        /// The session whose SessionKey is <paramref name="auth_token"/>; throws DiscuzException when
        /// no live session has it.
        /// </summary>
        public SessionInfo GetSessionFromToken(string auth_token)
        {
            SessionInfo info;
            lock (sessions)
            {
                if (auth_token == null || !sessions.TryGetValue(auth_token, out info))
                    throw new DiscuzException("unknown auth token");
                if (info.Expires < UnixNow())
                {
                    sessions.Remove(auth_token);
                    throw new DiscuzException("session expired");
                }
            }
            return info;
        }

        private static long UnixNow()
        {
            return (long)(DateTime.UtcNow - new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc)).TotalSeconds;
        }

        private static string Md5Hex(string text)
        {
            using (MD5 md5 = System.Security.Cryptography.MD5.Create())
            {
                byte[] hash = md5.ComputeHash(Encoding.UTF8.GetBytes(text));
                StringBuilder sb = new StringBuilder();
                foreach (byte b in hash)
                    sb.Append(b.ToString("x2"));
                return sb.ToString();
            }
        }
    }
}
