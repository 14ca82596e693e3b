/*
 * Adds one to a post's recommands count on each non-postback request, using the post id from the
 * postid query string.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Marry.DAL;

public partial class ask_VoteItem : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            using (Mry_askposts askPosts = new Mry_askposts())
            {
                long postId;
                // A missing or non-numeric postid skips the update. An id matching no post updates
                // zero rows.
                if (long.TryParse(Request.QueryString["postid"], out postId))
                {
                    askPosts.BuildCommand("update Mry_askposts set recommands = recommands + 1 where postid = " + postId).ExecuteNonQuery();
                }
            }
        }
    }
}
