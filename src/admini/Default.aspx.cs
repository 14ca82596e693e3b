using System;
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



	public partial class admin_Default : System.Web.UI.Page
	{
		protected void Page_Load(object sender, System.EventArgs e)
		{

		}
	}
