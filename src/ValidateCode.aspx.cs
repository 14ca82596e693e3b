using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Web;

/// <summary>
/// 验证码图片(/ValidateCode.aspx)：生成 4 位数字，存入 Session(Utils.ValidateCodeValue)，输出 PNG
/// </summary>
public class ValidateCode : System.Web.UI.Page
{
	private static readonly Random random = new Random();

	protected void Page_Load(object sender, EventArgs e)
	{
		string code;
		lock (random)
			code = random.Next(10000).ToString("0000");
		Utils.ValidateCodeValue = code;

		using (Bitmap image = new Bitmap(60, 22))
		using (Graphics g = Graphics.FromImage(image))
		using (Font font = new Font(FontFamily.GenericSansSerif, 12, FontStyle.Bold))
		using (MemoryStream ms = new MemoryStream())
		{
			g.Clear(Color.White);
			g.DrawRectangle(Pens.Gray, 0, 0, image.Width - 1, image.Height - 1);
			g.DrawString(code, font, Brushes.DarkBlue, 6, 2);
			image.Save(ms, ImageFormat.Png);

			Response.Clear();
			Response.ContentType = "image/png";
			Response.Cache.SetCacheability(HttpCacheability.NoCache);
			Response.BinaryWrite(ms.ToArray());
		}
		Response.End();
	}
}
