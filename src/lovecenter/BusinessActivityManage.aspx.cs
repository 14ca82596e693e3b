using System;
using System.Configuration;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Marry.DAL;
using Marry.DAL.Details;

public partial class lovecenter_BusinessActivityManage : System.Web.UI.Page
{
    protected const string PageTitle = "商家活动";
    protected Mry_businessactivityDetails _Mry_businessactivityDetails = new Mry_businessactivityDetails();

    protected void Page_Load(object sender, EventArgs e)
    {
        if (Request.QueryString["id"] == null)
        {
            this.Title = "新增商家活动 | " + ConfigurationManager.AppSettings["app_name"];
        }
        else
        {
            this.Title = "修改商家活动 | " + ConfigurationManager.AppSettings["app_name"];
        }


        if (!IsPostBack)
        {
            if (Request.QueryString["id"] != null)
            {
                using (Mry_businessactivity mry_businessactivity = new Mry_businessactivity())
                {
                    this._Mry_businessactivityDetails = mry_businessactivity.GetDetails(Convert.ToInt32(Request.QueryString["id"]));
                    if (this._Mry_businessactivityDetails == null || this._Mry_businessactivityDetails.buid != Utils.GetLoginedUserDescr().uid)
                    {
                        Utils.ShowUCenterMessage("抱歉，非法操作。","");
                    }
                    this.txtactivityname.Text = this._Mry_businessactivityDetails.activityname;
                    this.txtstartdate.Text = this._Mry_businessactivityDetails.startdate.ToString("yyyy-MM-dd");
                    this.txtenddate.Text = this._Mry_businessactivityDetails.enddate.ToString("yyyy-MM-dd");
                    this.txtdescrfile.Value = Utils.GetFileData(this._Mry_businessactivityDetails.descrfile);
                }
            }
            else
            {
                this.txtstartdate.Text = DateTime.Now.ToString("yyyy-MM-dd");
                this.txtenddate.Text = DateTime.Now.AddMonths(1).ToString("yyyy-MM-dd");
            }
        }
    }
    protected void btnOK_Click(object sender, EventArgs e)
    {
        if (Utils.DateDiff(Utils.DateInterval.Day, Convert.ToDateTime(txtstartdate.Text), Convert.ToDateTime(txtenddate.Text)) > 32)
        {
            Utils.ShowUCenterMessage("抱歉，活动前后间隔时间不得超过1个月");
            return;
        }
        using (Mry_businessactivity mry_businessactivity = new Mry_businessactivity())
        {
            if (Request.QueryString["id"] != null)
            {
                _Mry_businessactivityDetails = mry_businessactivity.GetDetails(Convert.ToInt32(Request.QueryString["id"]));
                if (_Mry_businessactivityDetails == null || _Mry_businessactivityDetails.buid != Utils.GetLoginedUserDescr().uid)
                {
                    Utils.ShowUCenterMessage("抱歉，非法操作。", "");
                }
                Utils.WriteDataFile(_Mry_businessactivityDetails.descrfile, this.txtdescrfile.Value);
            }
            else
            {
                _Mry_businessactivityDetails.picurl = Utils.GetTempFilename() + ".jpg";
                _Mry_businessactivityDetails.descrfile = Utils.WriteDataFile(Utils.GetGUID() + ".txt", "activity", this.txtdescrfile.Value, true);
            }
            _Mry_businessactivityDetails.Fill(Utils.GetLoginedUserDescr().uid, this.txtactivityname.Text, Convert.ToDateTime(this.txtstartdate.Text), Convert.ToDateTime(this.txtenddate.Text), this._Mry_businessactivityDetails.descrfile, this._Mry_businessactivityDetails.picurl);

            if (this.FileUpload1.PostedFile.ContentLength > 0)
            {
                if (!Utils.IsImageUrl(this.FileUpload1.PostedFile.FileName))
                {
                    Utils.ShowUCenterMessage("错误的文件类型");
                    return;
                }
                string imagePath = Server.MapPath("~/uploadfiles/") + _Mry_businessactivityDetails.picurl;
                string tmpFilename = imagePath + "_src" + System.IO.Path.GetExtension(FileUpload1.PostedFile.FileName);
                if (System.IO.File.Exists(tmpFilename))
                {
                    System.IO.File.Delete(tmpFilename);
                }
                if (!System.IO.Directory.Exists(System.IO.Path.GetDirectoryName(tmpFilename)))
                {
                    System.IO.Directory.CreateDirectory(System.IO.Path.GetDirectoryName(tmpFilename));
                }
                this.FileUpload1.SaveAs(tmpFilename);

                Utils.ZoomImage(tmpFilename, imagePath, 500, 200);
                Utils.ZoomImageCut(tmpFilename, imagePath + "_small.jpg", 220, 80);

                if (System.IO.File.Exists(tmpFilename))
                {
                    System.IO.File.Delete(tmpFilename);
                }

            }
            if (Request.QueryString["id"] != null)
            {
                mry_businessactivity.Update(this._Mry_businessactivityDetails);
                Utils.ShowUCenterMessage("修改商家活动成功");
            }
            else
            {
                mry_businessactivity.Add(this._Mry_businessactivityDetails);
                Utils.ShowUCenterMessage("添加商家活动成功", "BusinessActivityList.aspx");
            }


        }

    }
}
