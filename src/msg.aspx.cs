/*
 * Code-behind for a message page whose load handler is empty, so its output comes only from its
 * declared head, footer and form controls.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.Profile;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

public class MessageResult : System.Web.UI.Page
{
    protected inc_PageHead PageHead1;
    protected inc_PageFooter PageFooter1;
    protected HtmlForm form1;

    protected DefaultProfile Profile
    {
        get { return (DefaultProfile)Context.Profile; }
    }

    protected HttpApplication ApplicationInstance
    {
        get { return base.Context.ApplicationInstance; }
    }

    protected void Page_Load(object sender, EventArgs e)
    {
    }
    
}
