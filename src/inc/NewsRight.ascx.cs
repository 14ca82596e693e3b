    /*
     * On the first request, and not on postbacks, fills the rptHot repeater with rows from the
     * Mry_news data layer. The data-access object is disposed by the using block right after the
     * repeater is bound.
     */
    using System;
    using System.Web;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.Profile;
    using System.Web.Security;
    using System.Web.Caching;
    using System.Web.UI.WebControls;
    
    
    public class inc_NewsRight : System.Web.UI.UserControl {
        
        #line default
        #line hidden
        
        protected System.Web.UI.WebControls.Repeater rptHot;
        
        protected System.Web.UI.WebControls.Repeater Repeater40;
        
        protected System.Web.UI.WebControls.SqlDataSource SqlDataSource40;
        
        protected System.Web.HttpApplication ApplicationInstance {
            get {
                return this.Context.ApplicationInstance;
            }
        }
        
        protected DefaultProfile Profile {
            get {
                return ((DefaultProfile)(this.Context.Profile));
            }
        }


public inc_NewsRight() {
}

protected void Page_Load(object sender, System.EventArgs e) {
		if(!base.IsPostBack)
		{
			using(Marry.DAL.Mry_news dal=new Marry.DAL.Mry_news())
				{
				int totalCount=0;
				int totalPage=0;
				// Asks for page 1, at 20 rows per page, of newsid, cid, title and postdate,
				// highest newsid first, skipping rows whose parentcid is 3; the call fills both
				// counters by reference.
				this.rptHot.DataSource=dal.Page("Mry_news","newsid","newsid,cid,title,postdate","newsid desc","parentcid <> 3",1,20,ref totalCount ,ref totalPage);
				this.rptHot .DataBind() ;
				
			}
			
		
		}
	}
}

#pragma warning restore 1591
