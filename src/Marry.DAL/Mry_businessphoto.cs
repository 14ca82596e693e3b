/*
 * Extends the generated business-photo data access with a Delete that also removes the photo's
 * files on disk and keeps its album record in step. The album's cover and photo count are updated
 * through a Mry_businessalbum that shares this object's connection.
 */
using System.Data.SqlClient;
using Marry.DAL.Base;
using Marry.DAL;
using Marry.DAL.Details;
using System.IO;
using System.Web;

namespace Marry.DAL
{
	/// <summary>
	/// Mry_businessphoto
	/// </summary>
	public class Mry_businessphoto:Marry.DAL.EntityBase.Mry_businessphotoBase
	{
		#region Constructors
		public Mry_businessphoto():base(){}
		public Mry_businessphoto(string ConnString):base(ConnString){}
		public Mry_businessphoto(SqlConnection Connection):base(Connection){}
		#endregion Constructors

        /// <summary>
        /// The photo and its album must both exist, since their details are used without null
        /// checks; needs a live HttpContext to map the upload path.
        /// </summary>
        public int Delete(int photoid)
        {
            //删除图片

            Mry_businessphotoDetails photoDetail = GetDetails(photoid);

            string delfile = HttpContext.Current.Server.MapPath("~/uploadfiles/" + photoDetail.photourl);
            if (File.Exists(delfile)) File.Delete(delfile);
            // Removes the two resized copies named by suffix next to the original file.
            if (File.Exists(delfile + "_200x200.jpg")) File.Delete(delfile + "_200x200.jpg");
            if (File.Exists(delfile + "_640x480.jpg")) File.Delete(delfile + "_640x480.jpg");

            // The row is deleted before the cover lookup, so that query cannot return the photo
            // just removed.
            base.Delete(photoid);

            Mry_businessalbum businessAlbumBll = new Mry_businessalbum(Conn);
            Mry_businessalbumDetails businessAlbumDetail = businessAlbumBll.GetDetails(photoDetail.albumid);

            // A deleted cover is replaced by whichever remaining photo the unordered query returns
            // first, or by an empty string when none remain.
            if (businessAlbumDetail.picurl == photoDetail.photourl)
            {
                object result = this.BuildCommand("SELECT photourl FROM mry_businessphoto WHERE albumid = @albumid",
                    new SqlParameter[] { new SqlParameter("albumid", photoDetail.albumid) }).ExecuteScalar();

                if (result == null)
                {
                    businessAlbumDetail.picurl = "";
                }
                else
                {
                    businessAlbumDetail.picurl = result.ToString();
                }
            }

            businessAlbumDetail.photocount--;
            businessAlbumBll.Update(businessAlbumDetail);

            // Returns the album id, not a row count.
            return photoDetail.albumid;
        }
	}
}
