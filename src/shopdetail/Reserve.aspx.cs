/*
 * Handles a reservation form. Submitting checks the verification code, saves a reservation for the
 * buid in the query string (default 1), then redirects back with a success message. On every load,
 * a message query value is encoded through EncodeMessage so the markup can embed it in script.
 */
using System;
using System.Web;

using Marry.DAL;
using Marry.DAL.Details;

public partial class shopdetail_Reserve : System.Web.UI.Page
{
    protected string Message = "";
    protected void Page_Load(object sender, EventArgs e)
    {
        if (Request.QueryString["message"] != null)
            Message = EncodeMessage(Request.QueryString["message"]);
    }

    /// <summary>
    /// Splits on the literal four-character sequence backslash-r-backslash-n, not on a real line
    /// break. Each piece is JavaScript-encoded and the pieces are rejoined with the same sequence,
    /// so it survives as an escape instead of having its backslashes doubled. "A\r\nB" becomes
    /// pieces "A" and "B", then "A\r\nB" again.
    /// </summary>
    private static string EncodeMessage(string message)
    {
        string[] lines = message.Split(new string[] { "\\r\\n" }, StringSplitOptions.None);
        for (int i = 0; i < lines.Length; i++)
        {
            lines[i] = HttpUtility.JavaScriptStringEncode(lines[i]);
        }
        return string.Join("\\r\\n", lines);
    }
    protected void btnSubmit_Click(object sender, EventArgs e)
    {
        if (Utils.ValidateCodeValue != txtCheckcode.Text)
        {
            // Nothing is saved; the page renders again with this message.
            Message = "验证码错误";
            return;
        }

        int buid = 1;
        if (Request.QueryString["buid"] != null)
        {
            buid = Convert.ToInt32(Request.QueryString["buid"]);
        }
        Mry_businessreserveDetails _Mry_businessreserveDetails = new Mry_businessreserveDetails();
        using (Mry_businessreserve commonDal = new Mry_businessreserve())
        {

            // Anonymous users are stored with user id 0. An empty date box is stored as
            // Utils.MinDate, while non-empty text that is not a date makes Convert.ToDateTime
            // throw before Add.
            _Mry_businessreserveDetails.Fill(
            buid,
            Utils.IsLogined ? Utils.GetLoginedUserDescr().bbsUid : 0,
            txtpostuname.Text,
            txtreservedate.Text == "" ? Utils.MinDate : Convert.ToDateTime(txtreservedate.Text),
            txttel.Text,
            txtmemo.Text,
            DateTime.Now,
            Request.ServerVariables["REMOTE_ADDR"],
            false);

            commonDal.Add(_Mry_businessreserveDetails);
            // The message uses the literal \r\n sequence that EncodeMessage splits on when the
            // page loads again.
            Response.Redirect("Reserve.aspx?buid=" + buid + "&message=" + Server.UrlEncode("预约成功\\r\\n感谢您的使用，我们会尽快与您取得联系。"));
        }
    }

}
