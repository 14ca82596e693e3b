/*
 * Holds small pieces built on the shared data layer. Detail classes only forward their
 * constructors to generated base classes, and thin entity classes choose a connection. An image
 * helper scales or crops a picture into a JPEG thumbnail. A photo entity's Delete removes the
 * image files, then the row, and then repairs the owning album's cover and photo count. The
 * thumbnail code first works out a target size and a source rectangle for the chosen mode, then
 * draws once and saves.
 */
namespace Marry.DAL.Details
{




	/// <summary>业务预约数据表详细实体</summary>
	[System.Serializable]
	public class Mry_businessreserveDetails:Marry.DAL.Details.Base.Mry_businessreserveDetailsBase
	{
		/// <summary>
		/// Every constructor only forwards to the base class. The copy forms take an existing
		/// details object, and the DataRow form hands a query row to the base.
		/// </summary>
		public Mry_businessreserveDetails():base(){}
		public Mry_businessreserveDetails(Mry_businessreserveDetails SrcObject):base(SrcObject){}
		public Mry_businessreserveDetails(Marry.DAL.Details.Base.Mry_businessreserveDetailsBase SrcObject):base(SrcObject){}
		public Mry_businessreserveDetails(System.Data.DataRow dataRow):base(dataRow){}
	}
}

namespace Marry.DAL.Details
{
	/// <summary>农历数据表详细实体</summary>
	[System.Serializable]
	public class Mry_chineselunisolarDetails:Marry.DAL.Details.Base.Mry_chineselunisolarDetailsBase
	{
		public Mry_chineselunisolarDetails() : base() { }
		public Mry_chineselunisolarDetails(Mry_chineselunisolarDetails SrcObject):base(SrcObject){}
		public Mry_chineselunisolarDetails(Marry.DAL.Details.Base.Mry_chineselunisolarDetailsBase SrcObject):base(SrcObject){}
		public Mry_chineselunisolarDetails(System.Data.DataRow dataRow):base(dataRow){}
	}
}

public class ImageZoom
{
	/// <summary>
	/// 所要生成的缩略图锁定方式
	/// </summary>
	public enum MakeThumbnailLockMode
	{
		/// <summary>
		/// 根据参数进行裁剪，缩略图的宽度与高度与原图的比例不同，缩略图效果不同
		/// 裁剪后图片不失真
		/// </summary>
		MT_UNLOCK,

		/// <summary>
		/// 锁定缩略图的宽度，根据宽度将原图进行缩小，高度计算所得不进行裁剪
		/// </summary>
		MT_LOCKWIDTH,

		/// <summary>
		/// 锁定缩略图的高度，根据高度将原图进行缩小， 宽度计算所得不进行裁剪
		/// </summary>
		MT_LOCKHEIGHT,

		/// <summary>
		/// 按照覆盖的原则，根据参数进行裁剪，锁定缩略图的宽度和高度不变，按照规定尺寸按最大比例进行裁剪
		/// </summary>
		MT_LOCK,

		/// <summary>
		/// 按照填补的原则，锁定缩略图的宽度和高度不变，按照规定尺寸按最大比例进行裁剪
		/// </summary>
		MT_NOCUTLOCK
	}
	
	protected System.Drawing.Image image;
	
	/// <summary>根据传入的尺寸生成缩略图片文件的方法　返回值为布尔型，成功返回真，
	/// 失败返回假</summary>
	/// <param name="originalImagePath"> 用于生成缩略图的原图</param>
	/// <param name="thumbnailPath"> 生成的缩略图保存地址,包括物理路径和文件名</param>
	/// <param name="width"> 指定缩略图宽度</param>
	/// <param name="height"> 指定缩略图高度</param>
	/// <param name="mode">处理模式，请参看枚举类型及处理效果</param>
	public bool MakeThumbnail(string originalImagePath, string thumbnailPath, int width, int height, MakeThumbnailLockMode mode)
	{
		// The source is loaded before the try block, so a missing or unreadable file throws to the
		// caller instead of returning false. ow, oh, x and y start as the full source, so every
		// mode except MT_LOCK draws the whole picture.
		System.Drawing.Image srcImage = System.Drawing.Image.FromFile(originalImagePath);
		int towidth = width;
		int toheight = height;
		int x = 0;
		int y = 0;
		int ow = srcImage.Width;
		int oh = srcImage.Height;
		switch(mode)
		{
		// Height follows the source aspect, truncated by integer division: an 800x600 source at
		// width 200 gives 600*200/800 = 150.
		case MakeThumbnailLockMode.MT_LOCKWIDTH:
			toheight = srcImage.Height * width / srcImage.Width;
			break;
		case MakeThumbnailLockMode.MT_LOCKHEIGHT:
			towidth = srcImage.Width * height / srcImage.Height;
			break;
		case MakeThumbnailLockMode.MT_LOCK:
			// Crops a centred region with the target's aspect ratio, then scales it to exactly
			// width x height. For 800x600 into 200x200 the source is wider, so ow = 600*200/200 =
			// 600 and x = (800-600)/2 = 100; the taller case trims top and bottom the same way.
			if(((double)srcImage.Width / (double)srcImage.Height) > ((double)towidth / (double)toheight))
			{
				oh = srcImage.Height;
				ow = srcImage.Height * towidth / toheight;
				y = 0;
				x = (srcImage.Width - ow) / 2;
			}
			else
			{
				ow = srcImage.Width;
				oh = srcImage.Width * height / towidth;
				x = 0;
				y = (srcImage.Height - oh) / 2;
			}

			break;
		case MakeThumbnailLockMode.MT_NOCUTLOCK:
			// Keeps the whole picture and its aspect. A portrait source takes its width from the
			// requested height; otherwise the height comes from the requested width, so 800x600
			// into 200x200 becomes 200x150.
			if(srcImage.Height > srcImage.Width)
			{
				towidth = srcImage.Width * height / srcImage.Height;
			}
			else
			{
				toheight = srcImage.Height * width / srcImage.Width;
			 }
			//如果需要放大的话
			if (srcImage.Width<width) {towidth=srcImage.Width;}
			// With the width check above, a smaller source is not enlarged: 100x80 into 200x200
			// first gets toheight 160, then both sides fall back to 100x80.
			if (srcImage.Height<height) {toheight=srcImage.Height;}			
			break;
		case MakeThumbnailLockMode.MT_UNLOCK:
		
			break;
		}
		
		//新建一个bmp图片
		System.Drawing.Image bitmap = new System.Drawing.Bitmap(towidth, toheight);

		//新建一个画板
		System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(bitmap);

		//设置高质量插值法
		g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.High;

		//设置高质量,低速度呈现平滑程度
		g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality ;

		g.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality ;
		
		//把背景色设为白色
		g.Clear(System.Drawing.Color.White);

		//在指定位置并且按指定大小绘制原图片的指定部分
		g.DrawImage(srcImage, new System.Drawing.Rectangle(0, 0, towidth, toheight), new System.Drawing.Rectangle(x, y, ow, oh), System.Drawing.GraphicsUnit.Pixel);

		// Only a failure while saving becomes false. Whichever way it ends, the finally block
		// releases the source, the bitmap and the Graphics.
		try
		{
			//以jpg格式保存缩略图
			bitmap.Save(thumbnailPath,System.Drawing.Imaging.ImageFormat.Jpeg);
			return true;
		}
		catch (System.Exception)
		{
			return false;
		}
		finally
		{
			srcImage.Dispose();
			bitmap.Dispose();
			g.Dispose();
		}
	}
	
	public static string GetFileShortName(string FilePath)
	{
		return FilePath.Substring(FilePath.LastIndexOf('\\') + 1);
	}
}

namespace Marry.DAL
{
	/// <summary>信息评论实体</summary>
	public class Mry_newscomment:Marry.DAL.EntityBase.Mry_newscommentBase
	{
		#region new 方法
		
		/// <summary>实例方法</summary>
		public Mry_newscomment():base(){}
		
		/// <summary>实例方法</summary>
		/// <param name="ConnString">数据库连接字符串</param>
		public Mry_newscomment(string ConnString):base(ConnString){}

		public Mry_newscomment(System.Data.SqlClient.SqlConnection Connection):base(Connection){}
		#endregion
	}
}

namespace Marry.DAL
{
	/// <summary>用户其他信息实体</summary>
	public class Mry_userinfoext:Marry.DAL.EntityBase.Mry_userinfoextBase
	{
		#region new 方法
		
		/// <summary>实例方法</summary>
		public Mry_userinfoext():base(){}
		
		/// <summary>实例方法</summary>
		/// <param name="ConnString">数据库连接字符串</param>
		public Mry_userinfoext(string ConnString):base(ConnString){}

		public Mry_userinfoext(System.Data.SqlClient.SqlConnection Connection):base(Connection){}
		#endregion
	}
}

namespace Marry.DAL
{



	/// <summary>会员照片实体</summary>
	public class Mry_personphoto:Marry.DAL.EntityBase.Mry_personphotoBase
	{
		#region new 方法
		
		/// <summary>实例方法</summary>
		public Mry_personphoto():base(){}
		
		/// <summary>实例方法</summary>
		/// <param name="ConnString">数据库连接字符串</param>
		public Mry_personphoto(string ConnString):base(ConnString){}

		public Mry_personphoto(System.Data.SqlClient.SqlConnection Connection):base(Connection){}
		#endregion
		
		/// <summary>删除 会员照片 指定的数据</summary>
		/// <param name="photoid"></param>
		/// <returns>相册ID</returns>
		public new int Delete(int photoid)
		{
			// Hides the base Delete(int) and returns the album id rather than a row count. The
			// photo is read first because its file name and album id are needed after the row is
			// gone, and it is used without a null check.
			Marry.DAL.Details.Mry_personphotoDetails photo = this.GetDetails(photoid);
			string path = System.Web.HttpContext.Current.Server.MapPath("~/uploadfiles/" + photo.photourl);
			if (System.IO.File.Exists(path))
			{
				System.IO.File.Delete(path);
			}
			// Derived images share the original's full name plus a size suffix, e.g.
			// a.jpg_200x200.jpg. A variant that is not present is simply skipped.
			if (System.IO.File.Exists(path + "_200x200.jpg"))
			{
				System.IO.File.Delete(path + "_200x200.jpg");
			}
			if (System.IO.File.Exists(path + "_640x480.jpg"))
			{
				System.IO.File.Delete(path + "_640x480.jpg");
			}
			// The row goes before the cover query below, so that query cannot pick the photo being
			// removed.
			base.Delete(photoid);

			Marry.DAL.Mry_personalbum personalbum = new Marry.DAL.Mry_personalbum(this.Conn);
			Marry.DAL.Details.Mry_personalbumDetails album = personalbum.GetDetails(photo.albumid);
			// A new cover is chosen only when the deleted photo was the cover. With no ORDER BY,
			// whichever remaining row the server returns first wins.
			if (album.picurl == photo.photourl)
			{
				object coverUrl = this.BuildCommand("SELECT photourl FROM mry_personphoto WHERE albumid = @albumid", new System.Data.SqlClient.SqlParameter[]
				{
						new System.Data.SqlClient.SqlParameter("albumid",photo.albumid)
				}).ExecuteScalar();

				// ExecuteScalar gives null when no photos remain, leaving the album without a
				// cover.
				if (coverUrl == null)
				{
					album.picurl = "";
				}
				else
				{
					album.picurl = coverUrl.ToString();
				}
			}
			album.photocount--;
			personalbum.Update(album);
			return photo.albumid;
		}
	}
}
