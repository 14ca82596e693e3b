    /*
     * Holds two repeaters, rptHuenqing and rptYinglou, and two SqlDataSource controls as page
     * fields, along with the application and profile accessors these controls share. Its load
     * handler runs no code, so this class never assigns or binds data itself.
     */
    using System;
    using System.Web;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.Profile;
    using System.Web.Security;
    using System.Web.Caching;
    using System.Web.UI.WebControls;
    
    
    public class inc_PageSearchboxShopList : System.Web.UI.UserControl {
        
        #line default
        #line hidden
        
        protected System.Web.UI.WebControls.Repeater rptHuenqing;
        
        protected System.Web.UI.WebControls.SqlDataSource SqlDataSource9;
        
        protected System.Web.UI.WebControls.Repeater rptYinglou;
        
        protected System.Web.UI.WebControls.SqlDataSource SqlDataSource1;
        
        protected System.Web.HttpApplication ApplicationInstance {
            get {
                return this.Context.ApplicationInstance;
            }
        }
        
        /// <summary>
        /// Casting Context.Profile fails at run time unless the profile provider yields a
        /// DefaultProfile.
        /// </summary>
        protected DefaultProfile Profile {
            get {
                return ((DefaultProfile)(this.Context.Profile));
            }
        }
        
public inc_PageSearchboxShopList() {
}

protected void Page_Load(object sender, System.EventArgs e) {

	}
}

#pragma warning restore 1591
