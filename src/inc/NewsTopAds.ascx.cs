    /*
     * A user control with no behaviour of its own: it exposes the running application object and
     * the request profile, and its load handler is empty.
     */
    using System;
    using System.Web;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.Profile;
    using System.Web.Security;
    using System.Web.Caching;
    using System.Web.UI.WebControls;
    
    
    public class inc_NewsTopAds : System.Web.UI.UserControl {
        
        #line default
        #line hidden
        
        protected System.Web.HttpApplication ApplicationInstance {
            get {
                return this.Context.ApplicationInstance;
            }
        }
        
        /// <summary>
        /// The cast throws if the configured profile object is not a DefaultProfile.
        /// </summary>
        protected DefaultProfile Profile {
            get {
                return ((DefaultProfile)(this.Context.Profile));
            }
        }
public inc_NewsTopAds() {
}

protected void Page_Load(object sender, System.EventArgs e) {

	}
}

#pragma warning restore 1591
