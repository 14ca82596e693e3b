    /*
     * Lets a host page pass a title into the control through the Title property, which stores it
     * in the hidTitle hidden field; the load handler is empty.
     */
    using System;
    using System.Web;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.Profile;
    using System.Web.Security;
    using System.Web.Caching;
    using System.Web.UI.WebControls;
    
    
    public class inc_PageSmallHead : System.Web.UI.UserControl {
        
        #line default
        #line hidden
        
        protected System.Web.UI.WebControls.HiddenField hidTitle;
        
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
public inc_PageSmallHead() {
}

protected void Page_Load(object sender, System.EventArgs e) {

	}

/// <summary>
/// Because the value lives in a HiddenField, it is posted back with the form, so a title set on the
/// first request can still be read on later postbacks.
/// </summary>
public string Title
{
  set { hidTitle.Value = value; }
  get { return hidTitle.Value; }
}
}

#pragma warning restore 1591
