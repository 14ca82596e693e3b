/*
 * Creates or edits a business's electronic coupon, and the presence of the id query value selects
 * edit mode throughout the page. On first load the form is filled from the stored coupon, or the
 * dates default to today and one month later. On submit the upload's file name is checked, the
 * stored record is loaded or a new picture name is assigned, and the coupon is saved through
 * Mry_businesscoupon. If a file was posted, resized images are then written under that picture
 * name, and a new coupon triggers a recount of the business's coupon total.
 */
using System;
using System.Configuration;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Marry.DAL.Details;
using Marry.DAL;
using System.Data.SqlClient;

public partial class lovecenter_BusinessCouponManage : System.Web.UI.Page
{

    /// <summary>
    /// The noun is shared by both title variants built in Page_Load.
    /// </summary>
    protected const string PageTitle = "优惠券";
    /// <summary>
    /// Starts as an empty object so a new coupon can be filled directly. In edit mode it is
    /// replaced by the stored record, and it is rebuilt on every request because page fields do not
    /// survive a postback.
    /// </summary>
    protected Mry_businesscouponDetails _Mry_businesscouponDetails = new Mry_businesscouponDetails();

    protected  void Page_Load(object sender, EventArgs e)
    {
        // The title is set on every request, postbacks included, and only the presence of id
        // matters, not its value.
        if (Request.QueryString["id"] == null)
        {
            Title = "新增" + PageTitle + " | " + ConfigurationManager.AppSettings["app_name"];
        }
        else
        {
            Title = "修改" + PageTitle + " | " + ConfigurationManager.AppSettings["app_name"];
        }

        if (!IsPostBack)
        {

            if (Request.QueryString["id"] != null)
            {

                using (Mry_businesscoupon Action = new Mry_businesscoupon())
                {

                    // The id is parsed with Convert.ToInt32, so a non-numeric id throws before any
                    // lookup.
                    _Mry_businesscouponDetails = Action.GetDetails(Convert.ToInt32(Request.QueryString["id"]));

                    //如果修改的信息不存在或是非自己发表的，返回
                    if (_Mry_businesscouponDetails == null || _Mry_businesscouponDetails.buid != Utils.GetLoginedUserDescr().uid)
                    {
                        // Shown when no coupon has that id or its buid differs from the logged-in
                        // user's id.
                        Utils.ShowUCenterMessage("抱歉，非法操作。", "");
                    }

                    // Dates are written as yyyy-MM-dd, a form that btnOK_Click reads back with
                    // Convert.ToDateTime.
                    this.txtstartdate.Text = _Mry_businesscouponDetails.startdate.ToString("yyyy-MM-dd");
                    this.txtenddate.Text = _Mry_businesscouponDetails.enddate.ToString("yyyy-MM-dd");
                    this.txttitle.Text = _Mry_businesscouponDetails.title;
                    this.chkenabled.Checked = _Mry_businesscouponDetails.enabled;
                }

            }
            else
            {
                this.txtstartdate.Text = DateTime.Now.ToString("yyyy-MM-dd");
                // AddMonths clamps to the end of a shorter month, so the 31st followed by a 30-day
                // month gives the 30th.
                this.txtenddate.Text = DateTime.Now.AddMonths(1).ToString("yyyy-MM-dd");
            }

        }
    }





    protected  void btnOK_Click(object sender, System.EventArgs e)
    {
        using (Mry_businesscoupon _Mry_businesscoupon = new Mry_businesscoupon())
        {
            // A request is rejected only when a file was actually posted and its name fails
            // Utils.IsImageUrl. An empty upload passes and keeps the existing picture.
            if (FileUpload1.PostedFile.ContentLength > 0 && Utils.IsImageUrl(FileUpload1.PostedFile.FileName) == false)
            {
                Utils.ShowUCenterMessage("错误的文件类型");
                return;
            }

            if (Request.QueryString["id"] != null)
            {
                // The record is read again on the postback, because the field set during the first
                // load is not kept between requests.
                _Mry_businesscouponDetails = _Mry_businesscoupon.GetDetails(Convert.ToInt32(Request.QueryString["id"]));
                if (_Mry_businesscouponDetails == null || _Mry_businesscouponDetails.buid != Utils.GetLoginedUserDescr().uid)
                {
                    Utils.ShowUCenterMessage("抱歉，非法操作。", "");
                }
            }
            else
            {
                // A new coupon gets a fresh name from Utils.GetTempFilename plus ".jpg". This name
                // is stored even when no file is uploaded.
                _Mry_businesscouponDetails.picurl = Utils.GetTempFilename() + ".jpg";
            }


            // The current picurl is passed through, so an edit never renames the picture. The
            // owner is always set to the logged-in user.
            _Mry_businesscouponDetails.Fill(Utils.GetLoginedUserDescr().uid, Convert.ToDateTime(this.txtstartdate.Text), Convert.ToDateTime(this.txtenddate.Text), this.txttitle.Text, _Mry_businesscouponDetails.picurl, this.chkenabled.Checked);

            if (Request.QueryString["id"] != null)
            {
                _Mry_businesscoupon.Update(_Mry_businesscouponDetails);
            }
            else
            {
                // The value returned by Add is cast to int and kept as the new coupon's id.
                _Mry_businesscouponDetails.couponid = (int)_Mry_businesscoupon.Add(_Mry_businesscouponDetails);
            }



            if (FileUpload1.PostedFile.ContentLength > 0)
            {
                // picurl is relative to ~/uploadfiles/. The upload is first saved beside it as
                // name + "_src" + the original extension; for example, picurl "x.jpg" with upload
                // "a.png" gives "x.jpg_src.png".
                string filename = Server.MapPath("~/uploadfiles/") + _Mry_businesscouponDetails.picurl;
                string filenameSrc = filename + "_src" + System.IO.Path.GetExtension(FileUpload1.PostedFile.FileName);

                //先删除原始文件
                if (System.IO.File.Exists(filenameSrc))
                {
                    // Any leftover source file from an earlier upload is removed so SaveAs writes
                    // a fresh copy.
                    System.IO.File.Delete(filenameSrc);
                }

                //再创建文件夹、保存原始文件、创建缩略图
                if (System.IO.Directory.Exists(System.IO.Path.GetDirectoryName(filenameSrc)) == false)
                {
                    // The folder part of the target path is created when missing, because SaveAs
                    // needs it to exist.
                    System.IO.Directory.CreateDirectory(System.IO.Path.GetDirectoryName(filenameSrc));
                }
                FileUpload1.SaveAs(filenameSrc);


                // The main image overwrites the picurl path at 600 by 250, and the small copy is
                // cut to 200 by 83, which is roughly the same 2.4 to 1 ratio.
                Utils.ZoomImage(filenameSrc, filename, 600, 250);
                Utils.ZoomImageCut(filenameSrc, filename + "_small.jpg", 200, 83);

                if (System.IO.File.Exists(filenameSrc))
                {
                    // Only the derived images remain afterward, because the temporary source file
                    // is deleted.
                    System.IO.File.Delete(filenameSrc);
                }
            }//if

            if (Request.QueryString["id"] != null)
            {
                Utils.ShowUCenterMessage("修改商家电子优惠券成功");
            }
            else
            {
                
                // The coupon total is recomputed from the table rather than incremented. This runs
                // only for new coupons, since an edit does not change the count.
                _Mry_businesscoupon.BuildCommand("UPDATE mry_businessuser SET couponcount = (SELECT COUNT(BUID) FROM mry_businesscoupon WHERE BUID = @buid) WHERE buid = @buid", new SqlParameter("buid", Utils.GetLoginedUserDescr().uid)).ExecuteNonQuery();

                // After an add, the message passes BusinessCouponList.aspx as its second argument.
                Utils.ShowUCenterMessage("添加商家电子优惠券成功", "BusinessCouponList.aspx");
            }


        }//using
    }





}
