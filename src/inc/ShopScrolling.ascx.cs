    /*
     * On first load only, binds rptMain to at most eight Mry_businessuser rows that have a company
     * name, ranked by VipLevel descending and then by buid descending. The data-access object is
     * disposed when binding is done.
     */
    using System;
    using System.Web;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.Profile;
    using System.Web.Security;
    using System.Web.Caching;
    using System.Web.UI.WebControls;
    
    
    public class inc_ShopScrolling : System.Web.UI.UserControl {
        
        #line default
        #line hidden
        
        protected System.Web.UI.WebControls.Repeater rptMain;
        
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
public inc_ShopScrolling() {
}

protected void Page_Load(object sender, System.EventArgs e) {
		
    if(!base.IsPostBack)
    {
		
		using (Marry.DAL.Mry_businessuser dal=new Marry.DAL.Mry_businessuser ())
		{
		// In SQL, a NULL companyname also fails the <> '' test, so rows without a name are left
		// out either way; ties on VipLevel go to the higher buid.
		this.rptMain.DataSource=dal.SelectTable ("SELECT TOP 8 * FROM Mry_businessuser where companyname <> '' ORDER BY VipLevel DESC,buid desc")  ;
		this.rptMain.DataBind() ;
		}
		
	}
}
}

#pragma warning restore 1591
