using System;
using System.Web;

/// <summary>
/// AdminUtils 的摘要说明
/// </summary>
public class AdminUtils {
	public AdminUtils() {
	}

	/// <summary>
	/// 显示提示信息,返回上一页
	/// </summary>
	/// <param name="Content"></param>
	public static void ShowMessage(string Content) {
		Uri referrer = HttpContext.Current.Request.UrlReferrer;
		// Without a Referer header, the return URL is empty.
		ShowMessage(Content, referrer == null ? "" : referrer.ToString());
	}
	
	/// <summary>
	/// 显示提示信息
	/// </summary>
	/// <param name="Content"></param>
	/// <param name="ReturnUrl"></param>
	public static void ShowMessage(string Content, string ReturnUrl) {
		// Both values are URL-encoded so '&' or '=' cannot break the query string. Redirect ends
		// the current response.
		HttpContext.Current.Response.Redirect(string.Format("/admini/ShowMessage.aspx?msg={0}&returnurl={1}", HttpContext.Current.Server.UrlEncode(Content), HttpContext.Current.Server.UrlEncode(ReturnUrl)));
	}
}
