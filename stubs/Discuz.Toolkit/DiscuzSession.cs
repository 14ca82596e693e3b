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
    }

    public class DiscuzSession
    {
        private static readonly Dictionary<string, SessionInfo> sessions = new Dictionary<string, SessionInfo>();

        /// <summary>The current session (null until Login or GetSessionFromToken gives one).</summary>
        public SessionInfo session_info { get; set; }

        public DiscuzSession() { }

        /// <summary>
        /// Signs forum user <paramref name="uid"/> in with <paramref name="password"/> (plain: the site
        /// passes isMD5Passwd false; expires and cookieDomain go unused here), and makes the new session
        /// session_info. Throws when the user or password is wrong.
        /// </summary>
        public void Login(int uid, string password, bool isMD5Passwd, int expires, string cookieDomain)
        {
            object stored;
            using (SqlConnection conn = new SqlConnection(ConfigurationManager.ConnectionStrings["forum"].ConnectionString))
            using (SqlCommand cmd = new SqlCommand("SELECT password FROM dnt_users WHERE uid = @uid", conn))
            {
                cmd.Parameters.Add(new SqlParameter("uid", uid));
                conn.Open();
                stored = cmd.ExecuteScalar();
            }
            if (Convert.ToString(stored) != Md5Hex(password))
                throw new Exception("no forum user " + uid + " with that password");

            SessionInfo info = new SessionInfo();
            info.SessionKey = Guid.NewGuid().ToString("N");
            lock (sessions)
                sessions[info.SessionKey] = info;
            session_info = info;
        }

        /// <summary>
        /// The session whose SessionKey is <paramref name="auth_token"/>; throws when no session has it.
        /// </summary>
        public SessionInfo GetSessionFromToken(string auth_token)
        {
            SessionInfo info;
            lock (sessions)
            {
                if (!sessions.TryGetValue(auth_token, out info))
                    throw new Exception("unknown auth token");
            }
            return info;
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
