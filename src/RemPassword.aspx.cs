/*
 * Two-step page driven by the "act" query value. Without it, the button looks up the entered
 * username in dnt_users and, when found, reloads the page with act set to that name. With it, the
 * button reads "完成" and leads to the login page. Err carries the message shown for an unknown
 * name.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Data.SqlClient;
using Marry.DAL.Base;

public partial class RemPassword : System.Web.UI.Page
{
    protected string Err = "";

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            if (Request.QueryString["act"] != null)
            {
                btnOK.Text = "完成";
            }
        }
    }
    protected void btnOK_Click(object sender, EventArgs e)
    {
        Err = "";

        if (Request.QueryString["act"] == null)
        {
            using (DbObject bll = new DbObject())
            {
                // ExecuteScalar returns null when no row matches the username.
                object email = bll.BuildCommand("SELECT email FROM dnt_users WHERE [username] = @username", new SqlParameter("username", txtUname.Text)).ExecuteScalar();
                if (email == null)
                {
                    Err = "您输入的用户名不存在";
                    return;
                }

                // UrlEncode keeps names containing characters such as & or spaces intact in the
                // query string.
                Response.Redirect("/RemPassword.aspx?act=" + Server.UrlEncode(txtUname.Text));

                return;

            }
        }

        // Reached on the second step, when "act" is present.
        Response.Redirect("~/Login.aspx");
    }

    protected static Random rnd = new Random();
}
