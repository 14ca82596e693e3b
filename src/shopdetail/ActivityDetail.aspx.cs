/*
 * Loads one business activity, chosen by the id query value (1 when absent), and sets the page
 * title from the activity's name. It then loads the business user that owns the activity into
 * details for the markup. Both lookups share one connection and run on first load only.
 */
using System;

using Marry.DAL;
using Marry.DAL.Details;
using Marry.DAL.Details.Base;

public partial class shopdetail_ActivityDetail : System.Web.UI.Page
{
    protected Mry_businessactivityDetails _Mry_businessactivityDetails = new Mry_businessactivityDetails();
    protected Mry_businessuserDetails details;
    protected void Page_Load(object sender, EventArgs e)
    {
        // Used when the query string has no id; a non-numeric id makes Convert.ToInt32 throw
        // before anything is loaded.
        int id = 1;
        if (Request.QueryString["id"] != null)
        {
            id = Convert.ToInt32(Request.QueryString["id"]);
        }
        if (!IsPostBack)
        {
            using (Mry_businessactivity dal = new Mry_businessactivity())
            {
                _Mry_businessactivityDetails = dal.GetDetails(id);
                this.Title = _Mry_businessactivityDetails.activityname;
                Mry_businessuser userdal = new Mry_businessuser(dal.Conn);
                details = userdal.GetDetails(_Mry_businessactivityDetails.buid);
            }
        }
    }

}
