using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Net.Configuration;
using System.Net.Mail;
using System.Text;
using System.Text.RegularExpressions;
using System.Web;
using Discuz.Toolkit;
using Marry.DAL;
using Marry.DAL.Base;
using Marry.DAL.Details;

/// <summary>
/// 前台页面公用方法：登录、提示信息、广告、数据文件、图片、分类表、文本处理等
/// </summary>
public static class Utils
{
	#region 登录

	/// <summary>登录 Cookie 名称</summary>
	private const string LOGIN_COOKIE = "islogined";

	/// <summary>
	/// 写入登录 Cookie
	/// </summary>
	/// <param name="bbsuid">论坛用户ID</param>
	/// <param name="utype">用户类型：0 个人(业主)，1 商家</param>
	/// <param name="uid">个人用户ID(puid)或商家ID(buid)</param>
	/// <param name="uname">用户名</param>
	/// <param name="expires">有效时间(分钟)</param>
	public static void Login(int bbsuid, int utype, int uid, string uname, int expires)
	{
		HttpCookie cookie = new HttpCookie(LOGIN_COOKIE);
		cookie.Values["userid"] = bbsuid.ToString();
		cookie.Values["utype"] = utype.ToString();
		cookie.Values["uid"] = uid.ToString();
		cookie.Values["uname"] = HttpUtility.UrlEncode(uname ?? "");
		cookie.Values["expires"] = expires.ToString();
		cookie.Values["sign"] = SignLogin(cookie);
		cookie.Path = "/";
		if (expires > 0)
			cookie.Expires = DateTime.Now.AddMinutes(expires);
		HttpContext.Current.Response.Cookies.Set(cookie);

		// 本次请求内随后的 GetLoginedUserDescr() 也能取到
		LoginedUserDescription user = new LoginedUserDescription();
		user.userid = bbsuid;
		user.utype = utype;
		user.uid = uid;
		user.uname = uname ?? "";
		user.expires = expires;
		HttpContext.Current.Items[LOGIN_COOKIE] = user;
	}

	/// <summary>是否已登录</summary>
	public static bool IsLogined
	{
		get { return GetLoginedUserDescr() != null; }
	}

	/// <summary>已登录用户是否论坛管理员(dnt_users.adminid = 1)；后台 Admin_MasterPage 只许管理员进入</summary>
	public static bool IsAdmin
	{
		get
		{
			LoginedUserDescription user = GetLoginedUserDescr();
			if (user == null)
				return false;
			using (DbObject db = new DbObject(ConfigurationManager.ConnectionStrings["forum"].ConnectionString))
				return Convert.ToInt32(db.BuildCommand("SELECT adminid FROM dnt_users WHERE uid = @uid", new SqlParameter("uid", user.bbsUid)).ExecuteScalar()) == 1;
		}
	}

	/// <summary>
	/// 取得已登录用户的信息，未登录返回 null
	/// </summary>
	public static LoginedUserDescription GetLoginedUserDescr()
	{
		HttpContext context = HttpContext.Current;
		LoginedUserDescription user = context.Items[LOGIN_COOKIE] as LoginedUserDescription;
		if (user != null)
			return user;

		HttpCookie cookie = context.Request.Cookies[LOGIN_COOKIE];
		if (cookie == null || cookie.Values["sign"] != SignLogin(cookie))
			return null;
		int userid, utype, uid, expires;
		if (!int.TryParse(cookie.Values["userid"], out userid) || !int.TryParse(cookie.Values["utype"], out utype) || !int.TryParse(cookie.Values["uid"], out uid))
			return null;
		int.TryParse(cookie.Values["expires"], out expires);

		user = new LoginedUserDescription();
		user.userid = userid;
		user.utype = utype;
		user.uid = uid;
		user.uname = HttpUtility.UrlDecode(cookie.Values["uname"] ?? "");
		user.expires = expires;
		context.Items[LOGIN_COOKIE] = user;
		return user;
	}

	/// <summary>
	/// 登录 Cookie 各项的签名(HMAC-SHA256，密钥为 web.config 的 login_key)，改动过的 Cookie 验不过
	/// </summary>
	private static string SignLogin(HttpCookie cookie)
	{
		string data = string.Join("|", cookie.Values["userid"], cookie.Values["utype"], cookie.Values["uid"], HttpUtility.UrlDecode(cookie.Values["uname"] ?? ""), cookie.Values["expires"]);
		using (System.Security.Cryptography.HMACSHA256 hmac = new System.Security.Cryptography.HMACSHA256(Encoding.UTF8.GetBytes(ConfigurationManager.AppSettings["login_key"])))
			return BitConverter.ToString(hmac.ComputeHash(Encoding.UTF8.GetBytes(data))).Replace("-", "");
	}

	/// <summary>
	/// 论坛(Discuz!NT)接口会话
	/// </summary>
	public static DiscuzSession GetDiscuzSession()
	{
		return new DiscuzSession();
	}

	#endregion

	#region 提示信息

	/// <summary>
	/// 显示提示信息(/msg.aspx)，返回上一页，并结束当前请求
	/// </summary>
	public static void ShowMessage(string msg)
	{
		ShowMessage(msg, GetReferrer());
	}

	/// <summary>
	/// 显示提示信息(/msg.aspx?msg=..&amp;returnurl=..)，并结束当前请求
	/// </summary>
	public static void ShowMessage(string msg, string returnurl)
	{
		HttpContext.Current.Response.Redirect(string.Format("/msg.aspx?msg={0}&returnurl={1}", HttpUtility.UrlEncode(msg), HttpUtility.UrlEncode(returnurl ?? "")), true);
	}

	/// <summary>
	/// 在用户中心显示提示信息(/lovecenter/SysMessage.aspx)，返回上一页，并结束当前请求
	/// </summary>
	public static void ShowUCenterMessage(string msg)
	{
		ShowUCenterMessage(msg, GetReferrer());
	}

	/// <summary>
	/// 在用户中心显示提示信息(/lovecenter/SysMessage.aspx?msg=..&amp;returnurl=..)，并结束当前请求；returnurl 为空时不显示返回链接
	/// </summary>
	public static void ShowUCenterMessage(string msg, string returnurl)
	{
		HttpContext.Current.Response.Redirect(string.Format("/lovecenter/SysMessage.aspx?msg={0}&returnurl={1}", HttpUtility.UrlEncode(msg), HttpUtility.UrlEncode(returnurl ?? "")), true);
	}

	private static string GetReferrer()
	{
		Uri referrer = HttpContext.Current.Request.UrlReferrer;
		return referrer == null ? "" : referrer.ToString();
	}

	#endregion

	#region 广告

	/// <summary>
	/// 取得广告位关键字匹配的广告，如 "HOME-B-1"、"HOME-A-%"(LIKE)
	/// </summary>
	public static List<Mry_adsDetails> GetAD(string keywords)
	{
		using (Mry_ads ads = new Mry_ads())
		{
			QueryParamsCollection qpc = new QueryParamsCollection();
			qpc.Add("keywords", keywords, QueryMethodOperator.Like, QueryDataType.String);
			return ads.GetDataSourceLST(qpc);
		}
	}

	#endregion

	#region 数据文件

	/// <summary>数据文件(资讯、问答、商家介绍等长文本)的存放目录</summary>
	private const string DATAFILE_ROOT = "~/App_Data/DataFiles/";

	private static string MapDataFile(string path)
	{
		return HttpContext.Current.Server.MapPath(DATAFILE_ROOT + path.TrimStart('/', '\\'));
	}

	/// <summary>
	/// 新建数据文件，返回存入数据库的文件名(如 "news/xxx.txt")
	/// </summary>
	/// <param name="filename">文件名</param>
	/// <param name="folder">分类目录，如 "news"、"ask"、"info"、"activity"</param>
	/// <param name="content">内容</param>
	/// <param name="overwrite">同名文件已存在时是否覆盖(false 时保留原文件)</param>
	public static string WriteDataFile(string filename, string folder, string content, bool overwrite)
	{
		string path = folder + "/" + filename;
		if (overwrite || !File.Exists(MapDataFile(path)))
			WriteDataFile(path, content);
		return path;
	}

	/// <summary>
	/// 改写已有的数据文件
	/// </summary>
	/// <param name="path">WriteDataFile 返回的文件名</param>
	public static void WriteDataFile(string path, string content)
	{
		string file = MapDataFile(path);
		Directory.CreateDirectory(Path.GetDirectoryName(file));
		File.WriteAllText(file, content ?? "", Encoding.UTF8);
	}

	/// <summary>
	/// 读取数据文件内容，文件不存在时返回空串
	/// </summary>
	public static string GetFileData(string path)
	{
		if (string.IsNullOrEmpty(path))
			return "";
		string file = MapDataFile(path);
		return File.Exists(file) ? File.ReadAllText(file, Encoding.UTF8) : "";
	}

	/// <summary>
	/// 删除数据文件
	/// </summary>
	public static void DeleteDataFile(string path)
	{
		if (string.IsNullOrEmpty(path))
			return;
		string file = MapDataFile(path);
		if (File.Exists(file))
			File.Delete(file);
	}

	#endregion

	#region 图片

	/// <summary>
	/// 取得一个不重复的文件名(不含扩展名)，用于上传文件
	/// </summary>
	public static string GetTempFilename()
	{
		return DateTime.Now.ToString("yyyyMMddHHmmss") + Guid.NewGuid().ToString("N").Substring(0, 8);
	}

	/// <summary>
	/// 是否为图片文件名(jpg、jpeg、gif、png、bmp)
	/// </summary>
	public static bool IsImageUrl(string filename)
	{
		switch (Path.GetExtension(filename ?? "").ToLower())
		{
			case ".jpg":
			case ".jpeg":
			case ".gif":
			case ".png":
			case ".bmp":
				return true;
		}
		return false;
	}

	/// <summary>
	/// 按比例缩放图片到 width×height 之内(小图会放大)，保存为 jpg
	/// </summary>
	/// <param name="src">原图物理路径</param>
	/// <param name="dst">目标物理路径</param>
	public static void ZoomImage(string src, string dst, int width, int height)
	{
		ZoomImage(src, dst, width, height, false);
	}

	/// <summary>
	/// 按比例缩放图片到 width×height 之内，保存为 jpg
	/// </summary>
	/// <param name="onlyZoomOut">true 时原图小于指定尺寸则保持原尺寸，不放大</param>
	public static void ZoomImage(string src, string dst, int width, int height, bool onlyZoomOut)
	{
		int w, h;
		using (System.Drawing.Image image = System.Drawing.Image.FromFile(src))
		{
			w = image.Width;
			h = image.Height;
		}
		double scale = Math.Min((double)width / w, (double)height / h);
		if (onlyZoomOut && scale > 1)
			scale = 1;
		Directory.CreateDirectory(Path.GetDirectoryName(dst));
		new ImageZoom().MakeThumbnail(src, dst, Math.Max(1, (int)Math.Round(w * scale)), Math.Max(1, (int)Math.Round(h * scale)), ImageZoom.MakeThumbnailLockMode.MT_UNLOCK);
	}

	/// <summary>
	/// 缩放并居中裁剪图片为 width×height，保存为 jpg
	/// </summary>
	/// <param name="src">原图物理路径</param>
	/// <param name="dst">目标物理路径</param>
	public static void ZoomImageCut(string src, string dst, int width, int height)
	{
		Directory.CreateDirectory(Path.GetDirectoryName(dst));
		new ImageZoom().MakeThumbnail(src, dst, width, height, ImageZoom.MakeThumbnailLockMode.MT_LOCK);
	}

	#endregion

	#region 分类表

	/// <summary>
	/// 资讯分类：[0] 分类ID, [1] 父分类ID("0" 为一级分类), [2] 名称, [3] 关键字, [4] 描述
	/// </summary>
	public static readonly string[][] arrNewsCategorys = new string[][] {
		new string[] { "1", "0", "婚嫁资讯", "婚嫁资讯,结婚新闻", "婚嫁行业资讯与结婚新闻" },
		new string[] { "101", "1", "婚嫁新闻", "婚嫁新闻", "最新婚嫁新闻" },
		new string[] { "104", "1", "婚礼策划", "婚礼策划,婚礼流程", "婚礼策划与婚礼流程" },
		new string[] { "106", "1", "婚戒珠宝", "婚戒,钻戒,珠宝", "婚戒钻戒选购" },
		new string[] { "108", "1", "新娘美容", "新娘美容,新娘化妆", "新娘美容化妆" },
		new string[] { "109", "1", "婚宴酒店", "婚宴,酒店", "婚宴酒店选择" },
		new string[] { "112", "1", "情感驿站", "情感,恋爱", "恋爱与婚姻情感" },
		new string[] { "2", "0", "婚后生活", "婚后生活", "婚后居家生活" },
		new string[] { "201", "2", "家居装修", "家居,装修", "新房家居装修" },
		new string[] { "202", "2", "孕育宝宝", "孕育,宝宝", "孕育与育儿" },
		new string[] { "3", "0", "网站公告", "网站公告", "网站公告" },
		new string[] { "301", "3", "网站公告", "网站公告", "网站公告" },
		new string[] { "4", "0", "婚纱摄影", "婚纱摄影,婚纱照", "婚纱摄影资讯" },
		new string[] { "400", "4", "婚纱摄影", "婚纱摄影,婚纱照", "婚纱照拍摄" },
		new string[] { "401", "4", "婚纱礼服", "婚纱,礼服", "婚纱礼服挑选" },
		new string[] { "5", "0", "蜜月旅游", "蜜月,旅游", "蜜月旅游资讯" },
		new string[] { "501", "5", "国内蜜月", "国内蜜月", "国内蜜月线路" },
		new string[] { "503", "5", "海外蜜月", "海外蜜月", "海外蜜月线路" }
	};

	/// <summary>
	/// 问答分类：[0] 分类ID, [1] 父分类ID("0" 为一级分类), [2] 名称, [3] 地址名(/ask/{p}/), [4] 关键字, [5] 描述；
	/// "a" 为全部问题
	/// </summary>
	public static readonly string[][] arrAskCategorys = new string[][] {
		new string[] { "0", "0", "全部问题", "a", "结婚问答,婚礼问答", "结婚、婚礼相关的问题与解答" },
		new string[] { "1", "0", "婚礼筹备", "choubei", "婚礼筹备,结婚准备", "婚礼筹备相关的问题与解答" },
		new string[] { "101", "1", "婚礼策划", "cehua", "婚礼策划,婚礼流程", "婚礼策划相关的问题与解答" },
		new string[] { "102", "1", "婚宴酒店", "jiudian", "婚宴,酒店", "婚宴酒店相关的问题与解答" },
		new string[] { "103", "1", "婚纱礼服", "lifu", "婚纱,礼服", "婚纱礼服相关的问题与解答" },
		new string[] { "2", "0", "婚纱摄影", "sheying", "婚纱摄影,婚纱照", "婚纱摄影相关的问题与解答" },
		new string[] { "201", "2", "婚纱照", "hunshazhao", "婚纱照,影楼", "婚纱照相关的问题与解答" },
		new string[] { "202", "2", "婚礼跟拍", "genpai", "婚礼跟拍,婚礼摄像", "婚礼跟拍相关的问题与解答" },
		new string[] { "3", "0", "婚后生活", "shenghuo", "婚后生活", "婚后生活相关的问题与解答" },
		new string[] { "301", "3", "家居装修", "zhuangxiu", "家居,装修", "家居装修相关的问题与解答" },
		new string[] { "302", "3", "孕育宝宝", "yunyu", "孕育,宝宝", "孕育宝宝相关的问题与解答" }
	};

	/// <summary>
	/// 相册分类(个人相册与商家相册共用)：[0] 分类ID, [1] 是否推荐("1" 推荐), [2] 名称, [3] 地址名
	/// </summary>
	public static readonly string[][] arrAlbumCategorys = new string[][] {
		new string[] { "1", "1", "婚纱照", "hunshazhao" },
		new string[] { "2", "1", "婚礼现场", "hunli" },
		new string[] { "3", "1", "外景", "waijing" },
		new string[] { "4", "0", "艺术照", "yishuzhao" },
		new string[] { "5", "0", "蜜月旅行", "miyue" },
		new string[] { "6", "0", "生活照", "shenghuo" }
	};

	/// <summary>
	/// 商家分类：[0] 分类ID, [1] 父分类ID("0" 为一级分类), [2] 名称, [3] 评分项("id,名称|id,名称"),
	/// [4] 地址名, [5] 关键字模板, [6] 描述模板({0} 为城市)
	/// </summary>
	public static readonly string[][] arrBusinessCategorys = new string[][] {
		new string[] { "1", "0", "婚纱摄影", "photo,摄影|makeup,化妆|service,服务|price,价格", "sheying", "{0}婚纱摄影,{0}婚纱照", "{0}婚纱摄影商家" },
		new string[] { "101", "1", "婚纱影楼", "photo,摄影|makeup,化妆|service,服务|price,价格", "yinglou", "{0}婚纱影楼,{0}婚纱照", "{0}婚纱影楼商家" },
		new string[] { "102", "1", "婚礼摄像", "photo,摄像|service,服务|price,价格", "shexiang", "{0}婚礼摄像,{0}婚礼跟拍", "{0}婚礼摄像商家" },
		new string[] { "2", "0", "婚庆服务", "plan,策划|service,服务|price,价格", "hunqing", "{0}婚庆公司,{0}婚礼策划", "{0}婚庆服务商家" },
		new string[] { "201", "2", "婚庆公司", "plan,策划|service,服务|price,价格", "hunqinggongsi", "{0}婚庆公司", "{0}婚庆公司" },
		new string[] { "202", "2", "婚礼主持", "host,主持|service,服务|price,价格", "zhuchi", "{0}婚礼主持,{0}司仪", "{0}婚礼主持人" },
		new string[] { "203", "2", "婚车租赁", "car,车况|service,服务|price,价格", "hunche", "{0}婚车租赁", "{0}婚车租赁商家" },
		new string[] { "3", "0", "婚宴酒店", "dish,菜品|environment,环境|service,服务|price,价格", "jiudian", "{0}婚宴酒店,{0}婚宴", "{0}婚宴酒店" },
		new string[] { "301", "3", "酒店", "dish,菜品|environment,环境|service,服务|price,价格", "hunyan", "{0}婚宴酒店", "{0}婚宴酒店" },
		new string[] { "4", "0", "婚纱礼服", "quality,质量|service,服务|price,价格", "lifu", "{0}婚纱礼服,{0}婚纱店", "{0}婚纱礼服商家" },
		new string[] { "401", "4", "婚纱礼服", "quality,质量|service,服务|price,价格", "hunsha", "{0}婚纱礼服", "{0}婚纱礼服商家" },
		new string[] { "402", "4", "珠宝首饰", "quality,质量|service,服务|price,价格", "zhubao", "{0}婚戒,{0}珠宝", "{0}珠宝首饰商家" }
	};

	/// <summary>
	/// 在分类表中查找第 0 列等于 value 的行，返回其第 retCol 列；找不到返回空串
	/// </summary>
	public static string GetArrText(string[][] arr, string value, int retCol)
	{
		return GetArrText(arr, value, 0, retCol);
	}

	/// <summary>
	/// 在分类表中查找第 matchCol 列等于 value 的行，返回其第 retCol 列；找不到返回空串
	/// </summary>
	public static string GetArrText(string[][] arr, string value, int matchCol, int retCol)
	{
		foreach (string[] row in arr)
		{
			if (row[matchCol] == value)
				return row[retCol];
		}
		return "";
	}

	/// <summary>
	/// 用城市名填充关键字/描述模板中的 {0}
	/// </summary>
	public static string FormatKeywords(string template, string city)
	{
		return (template ?? "").Replace("{0}", city);
	}

	#endregion

	#region 文本、日期

	/// <summary>
	/// 去掉最右边的一个字符(如拼接后多出的 "," 或 "|")
	/// </summary>
	public static string RemoveRightChar(string s)
	{
		if (string.IsNullOrEmpty(s))
			return "";
		return s.Substring(0, s.Length - 1);
	}

	/// <summary>
	/// 截取文本，超出 length 时截断并以 "…" 结尾(总长不超过 length)
	/// </summary>
	public static string GetShortText(string s, int length)
	{
		if (s == null)
			return "";
		if (s.Length <= length)
			return s;
		return s.Substring(0, length - 1) + "…";
	}

	/// <summary>
	/// 截取文本前 length 个字符，不加省略号
	/// </summary>
	public static string GetShortTextNotEx(string s, int length)
	{
		if (s == null)
			return "";
		return s.Length <= length ? s : s.Substring(0, length);
	}

	/// <summary>
	/// 去掉 HTML 标记
	/// </summary>
	public static string FilterHtml(string html)
	{
		if (html == null)
			return "";
		return Regex.Replace(html, "<[^>]*>", "").Replace("&nbsp;", " ").Trim();
	}

	/// <summary>
	/// HTML 解码
	/// </summary>
	public static string HtmlDecode(string s)
	{
		return HttpUtility.HtmlDecode(s ?? "");
	}

	/// <summary>
	/// 取得 GUID 字符串(32 位，无 "-")
	/// </summary>
	public static string GetGUID()
	{
		return Guid.NewGuid().ToString("N");
	}

	/// <summary>
	/// 取得 "父ID,子ID" 形式的最后一个ID，空串返回 "0"
	/// </summary>
	public static string GetLastId(string ids)
	{
		string[] arr = (ids ?? "").Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
		return arr.Length == 0 ? "0" : arr[arr.Length - 1].Trim();
	}

	/// <summary>
	/// 表示"未设置"的日期(1900-01-01，SQL Server datetime 可存)
	/// </summary>
	public static DateTime MinDate
	{
		get { return new DateTime(1900, 1, 1); }
	}

	/// <summary>日期间隔单位</summary>
	public enum DateInterval
	{
		Day
	}

	/// <summary>
	/// 两个日期之间相隔的天数(endDate - startDate)，只计日期部分
	/// </summary>
	public static long DateDiff(DateInterval interval, DateTime startDate, DateTime endDate)
	{
		return (long)(endDate.Date - startDate.Date).TotalDays;
	}

	#endregion

	#region 用户扩展资料

	/// <summary>
	/// 已登录用户没有积分资料(mry_userinfoext)时为其新建一行
	/// </summary>
	public static void InitUserInfoExt(DbObject db)
	{
		LoginedUserDescription user = GetLoginedUserDescr();
		if (user == null)
			return;
		int count = Convert.ToInt32(db.BuildCommand("SELECT COUNT(uid) FROM mry_userinfoext WHERE uid = @uid", new SqlParameter("uid", user.bbsUid)).ExecuteScalar());
		if (count == 0)
			db.BuildCommand("INSERT INTO mry_userinfoext (uid) VALUES (@uid)", new SqlParameter("uid", user.bbsUid)).ExecuteNonQuery();
	}

	/// <summary>
	/// 把最近访客记录("uid|名称|日期;...")转成 Repeater 数据源，每项含 name、date
	/// </summary>
	public static List<Dictionary<string, string>> GetLastVisitsDataSource(string lastvisits)
	{
		List<Dictionary<string, string>> list = new List<Dictionary<string, string>>();
		foreach (string visit in (lastvisits ?? "").Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
		{
			string[] fields = visit.Split('|');
			if (fields.Length < 3)
				continue;
			Dictionary<string, string> item = new Dictionary<string, string>();
			item.Add("name", fields[1]);
			item.Add("date", fields[2]);
			list.Add(item);
		}
		return list;
	}

	#endregion

	#region 问答

	/// <summary>
	/// 问题详细页地址
	/// </summary>
	public static string GetAskItemLinkUrl(int subcateid, long topcid)
	{
		return "/ask/Detail.aspx?id=" + topcid;
	}

	/// <summary>
	/// 验证码(由 /ValidateCode.aspx 生成并存入 Session)，未生成时为 null
	/// </summary>
	public static string ValidateCodeValue
	{
		get
		{
			HttpContext context = HttpContext.Current;
			return context.Session == null ? null : context.Session["ValidateCode"] as string;
		}
		set { HttpContext.Current.Session["ValidateCode"] = value; }
	}

	#endregion

	#region 邮件

	/// <summary>
	/// 把访客给商家的留言(咨询)发到商家的邮箱：商家资料的 email，没有时用其论坛帐号的 email
	/// </summary>
	public static void SendMailForLeaveword(Mry_businessquestionsDetails question)
	{
		string email = "";
		using (DbObject db = new DbObject())
		{
			DataTable dt = db.SelectTable("SELECT t1.email, t2.email AS bbsemail FROM mry_businessuser AS t1 LEFT JOIN dnt_users AS t2 ON t1.bbsuid = t2.uid WHERE t1.buid = " + question.buid);
			if (dt.Rows.Count > 0)
			{
				email = Convert.ToString(dt.Rows[0]["email"]).Trim();
				if (email == "")
					email = Convert.ToString(dt.Rows[0]["bbsemail"]).Trim();
			}
		}
		if (email == "")
			return;

		// Mono 的 SmtpClient 不读 web.config 的投递方式：按 mailSettings 设置，相对的投递目录按网站根目录计
		SmtpSection smtp = ConfigurationManager.GetSection("system.net/mailSettings/smtp") as SmtpSection;
		using (SmtpClient client = new SmtpClient())
		using (MailMessage mail = new MailMessage())
		{
			if (smtp != null && smtp.DeliveryMethod == SmtpDeliveryMethod.SpecifiedPickupDirectory)
			{
				string dir = smtp.SpecifiedPickupDirectory.PickupDirectoryLocation;
				if (!Path.IsPathRooted(dir))
					dir = HttpContext.Current.Server.MapPath("~/" + dir);
				Directory.CreateDirectory(dir);
				client.DeliveryMethod = SmtpDeliveryMethod.SpecifiedPickupDirectory;
				client.PickupDirectoryLocation = dir;
			}

			mail.From = new MailAddress(smtp != null && !string.IsNullOrEmpty(smtp.From) ? smtp.From : "service@localhost");
			mail.To.Add(email);
			mail.SubjectEncoding = Encoding.UTF8;
			mail.BodyEncoding = Encoding.UTF8;
			mail.Subject = "您收到一条新的咨询留言：" + question.postuname;
			mail.Body = string.Format("留言人：{0}\r\n电话：{1}\r\nQQ：{2}\r\nMSN：{3}\r\nEmail：{4}\r\n时间：{5}\r\nIP：{6}\r\n\r\n{7}\r\n",
				question.postuname, question.tel, question.qq, question.msn, question.email, question.postdate, question.ip, question.content);
			client.Send(mail);
		}
	}

	#endregion
}
