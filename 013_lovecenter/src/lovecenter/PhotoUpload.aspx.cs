using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using Marry.DAL;
using Marry.DAL.Details;
using Marry.DAL.EntityBase;

public partial class lovecenter_PhotoUpload : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            if (Utils.GetLoginedUserDescr().UserType == LoginedUserDescription.EnumUserType.Person)
            {

                using (Mry_personalbum bll = new Mry_personalbum())
                {
                    QueryParamsCollection queryParams = new QueryParamsCollection();
                    queryParams.Add("puid", Utils.GetLoginedUserDescr().uid, QueryMethodOperator.Equal, QueryDataType.Integer);

                    ddlPhotoAlbums.DataSource = bll.GetDataSource(queryParams);
                    ddlPhotoAlbums.DataBind();
                    if (Request.QueryString["albumid"] != null)
                        ddlPhotoAlbums.SelectedValue = Request.QueryString["albumid"];
                }
            }
            else
            {
                using (Mry_businessalbum bll = new Mry_businessalbum())
                {
                    QueryParamsCollection queryParams = new QueryParamsCollection();
                    queryParams.Add("buid", Utils.GetLoginedUserDescr().uid, QueryMethodOperator.Equal, QueryDataType.Integer);

                    ddlPhotoAlbums.DataSource = bll.GetDataSource(queryParams);
                    ddlPhotoAlbums.DataBind();
                    if (Request.QueryString["albumid"] != null)
                        ddlPhotoAlbums.SelectedValue = Request.QueryString["albumid"];
                }
            }
        }
    }
}
