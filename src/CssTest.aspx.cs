/*
 * Test page that, on every request, makes a 100x150 thumbnail of a fixed GIF in MT_LOCK_MIN mode
 * and saves it as ~/upload/test.jpg. MakeThumbnail uses the mode to choose a source rectangle (x,
 * y, ow, oh) and a drawn size (towidth, toheight). It then draws that size centred on a white
 * canvas of exactly width by height. Any area the drawing does not cover stays white.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Marry.DAL;
using System.Security.Cryptography;
using System.IO;
using System.Drawing;

public partial class CssTest : System.Web.UI.Page
{
    protected DataTable dtSubCateTotals = new DataTable();
    protected string[][] p;

    /// <summary>
    /// The output canvas is always width by height; the mode only changes which part of the source
    /// is drawn and at what size.
    /// </summary>
    public void MakeThumbnail(string originalImagePath, string thumbnailPath, int width, int height, MakeThumbnailLockMode mode)
    {

        System.Drawing.Image originalImage = System.Drawing.Image.FromFile(originalImagePath);

        int towidth = width;
        int toheight = height;

        int x = 0;
        int y = 0;
        int ow = originalImage.Width;
        int oh = originalImage.Height;


        float t = 0f;
        switch (mode)
        {
            case MakeThumbnailLockMode.MT_LOCKWIDTH:
                // Keeps the aspect ratio at the given width, e.g. 400x300 to width 100 gives
                // toheight 75; integer division truncates.
                toheight = originalImage.Height * width / originalImage.Width;
                break;
            case MakeThumbnailLockMode.MT_LOCKHEIGHT:
                // Same as above with the height fixed, e.g. 400x300 to height 150 gives towidth
                // 200.
                towidth = originalImage.Width * height / originalImage.Height;
                break;
            case MakeThumbnailLockMode.MT_LOCK_MIN:
                // The factor comes from the longer source side, e.g. 400x300 to 100 wide gives t
                // 0.25 and a 100x75 drawing.
                t = originalImage.Width > originalImage.Height ? Convert.ToSingle(width) / originalImage.Width : Convert.ToSingle(height) / originalImage.Height;
                // An image smaller than the target on both sides is drawn at its own size,
                // centred.
                if (height > originalImage.Height && width > originalImage.Width)//当原图高宽小于目标图时保留原图
                {
                    t = 1;
                }
                toheight = Convert.ToInt32(Convert.ToSingle(originalImage.Height) * t);
                towidth = Convert.ToInt32(Convert.ToSingle(originalImage.Width) * t);
                break;
            case MakeThumbnailLockMode.MT_LOCK:
                #region 强行缩放并截取画布
                // A source wider in ratio than the target keeps full height and takes a centred
                // slice, e.g. 400x200 to 100x150 gives ow 133 and x 133.
                if ((double)originalImage.Width / (double)originalImage.Height > (double)towidth / (double)toheight)
                {
                    oh = originalImage.Height;
                    ow = originalImage.Height * towidth / toheight;
                    y = 0;
                    x = (originalImage.Width - ow) / 2;
                }
                else
                {
                    ow = originalImage.Width;
                    // height equals toheight here because this mode leaves toheight unchanged; a
                    // taller source keeps full width and takes a centred vertical slice.
                    oh = originalImage.Width * height / towidth;
                    x = 0;
                    y = (originalImage.Height - oh) / 2;
                }
                #endregion
                break;
            // Scales exactly as MT_LOCK_MIN does, taking the factor from the longer side.
            case MakeThumbnailLockMode.MT_LOCK_IN_CENTER:
                t = originalImage.Width > originalImage.Height ? Convert.ToSingle(width) / originalImage.Width : Convert.ToSingle(height) / originalImage.Height;
                if (height > originalImage.Height && width > originalImage.Width)//当原图高宽小于目标图时保留原图
                {
                    t = 1;
                }
                #region 指定长宽的采样
                toheight = Convert.ToInt32(Convert.ToSingle(originalImage.Height) * t);
                towidth = Convert.ToInt32(Convert.ToSingle(originalImage.Width) * t);
                #endregion
                break;
            // The whole source is stretched to width by height, since the source and drawn sizes
            // are left at their full values.
            case MakeThumbnailLockMode.MT_UNLOCK:
                break;
            default:
                break;
        }

        System.Drawing.Image bitmap = new Bitmap(width, height);
        Graphics g = Graphics.FromImage(bitmap);
        g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.High;
        g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
        g.Clear(Color.White);
        // Centres the drawing, e.g. 100x75 on a 100x150 canvas starts at (0, 38).
        g.DrawImage(originalImage, new Rectangle(width / 2 - towidth / 2, height / 2 - toheight / 2, towidth, toheight), new Rectangle(x, y, ow, oh), GraphicsUnit.Pixel);

        try
        {
            // The format follows the target extension only: ".gif" saves as GIF and anything else
            // as JPEG.
            bitmap.Save(thumbnailPath, Path.GetExtension(thumbnailPath).ToLower() == ".gif" ? System.Drawing.Imaging.ImageFormat.Gif : System.Drawing.Imaging.ImageFormat.Jpeg);
        }
        catch (Exception ex)
        {
            throw ex;
        }
        finally
        {
            // Runs even when Save throws, releasing the source image file and the GDI+ objects.
            originalImage.Dispose();
            bitmap.Dispose();
            g.Dispose();
        }
    }

    public enum MakeThumbnailLockMode
    {
        /// <summary>
        /// 无变化。Unlock mode or do not auto-scale, for multi-lock mode use.
        /// </summary>
        MT_UNLOCK = 0,
        /// <summary>
        /// 锁定宽缩放
        /// </summary>
        MT_LOCKWIDTH = 1,
        /// <summary>
        /// 锁定高缩放
        /// </summary>
        MT_LOCKHEIGHT = 2,
        /// <summary>
        /// 缩放后超出的部分截取
        /// </summary>
        MT_LOCK = 3,
        /// <summary>
        /// 锁定最小缩放
        /// </summary>
        MT_LOCK_MIN = 4,
        /// <summary>
        /// 指定高宽缩放（不变形）
        /// </summary>
        MT_LOCK_IN_CENTER = 5
    }
    /// <summary>
    /// Runs on postbacks too, overwriting the same output file each time.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        string originalImagePath = Server.MapPath("~/images/ent_inc2.gif");
        string thumbnailPath = Server.MapPath("~/upload/test.jpg");
        int width = 100;
        int height = 150;
        MakeThumbnail(originalImagePath, thumbnailPath, width, height, MakeThumbnailLockMode.MT_LOCK_MIN);
    }
}
