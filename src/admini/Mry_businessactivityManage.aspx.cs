using System;
using System.Configuration;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Web;
using System.Web.SessionState;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Marry.DAL;
using Marry.DAL.Base;
using Marry.DAL.Details;
using Marry.DAL.Entity;
using Marry.DAL.EntityBase;
using Marry.DAL.Details.Base;


    /// <summary>
    ///	Mry_businessactivityManage 
    /// </summary>
    public partial class Mry_businessactivityManage : System.Web.UI.Page
    {
        protected const string PageTitle = "商家活动";

        protected Mry_businessactivityDetails _Mry_businessactivityDetails = new Mry_businessactivityDetails();
        protected void Page_Load(object sender, System.EventArgs e)
        {
            if (Request.QueryString["id"] == null)
                Title = "新增商家活动 | " + ConfigurationManager.AppSettings["app_name"];
            else
                Title = "修改商家活动 | " + ConfigurationManager.AppSettings["app_name"];

            if (!IsPostBack)
            {
                if (Request.QueryString["id"] != null)
                {
                    using (Mry_businessactivity _Mry_businessactivity = new Mry_businessactivity())
                    {
                        _Mry_businessactivityDetails = _Mry_businessactivity.GetDetails(System.Convert.ToInt32(Request.QueryString["id"]));

                        txtbuid.Text = Convert.ToString(_Mry_businessactivityDetails.buid);
                        txtactivityname.Text = Convert.ToString(_Mry_businessactivityDetails.activityname);
                        txtstartdate.Text = Convert.ToString(_Mry_businessactivityDetails.startdate);
                        txtenddate.Text = Convert.ToString(_Mry_businessactivityDetails.enddate);
                        txtdescr.Text = Convert.ToString(_Mry_businessactivityDetails.descrfile);
                        txtpicurl.Text = Convert.ToString(_Mry_businessactivityDetails.picurl);
                    }
                }
            }

        }

        protected void btnOK_Click(object sender, System.EventArgs e)
        {
            using (Mry_businessactivity _Mry_businessactivity = new Mry_businessactivity())
            {
                if (Request.QueryString["id"] != null)
                {
                    _Mry_businessactivityDetails = _Mry_businessactivity.GetDetails(System.Convert.ToInt32(Request.QueryString["id"]));
                }
                _Mry_businessactivityDetails.Fill(Convert.ToInt32(txtbuid.Text), txtactivityname.Text, Convert.ToDateTime(txtstartdate.Text), Convert.ToDateTime(txtenddate.Text), txtdescr.Text, txtpicurl.Text);
                if (Request.QueryString["id"] != null)
                {
                    _Mry_businessactivity.Update(_Mry_businessactivityDetails);
                }
                else
                {
                    _Mry_businessactivity.Add(_Mry_businessactivityDetails);
                }
            }


        }

    }
