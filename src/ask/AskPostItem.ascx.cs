/*
 * User control that holds the data for one post item in public fields, which the hosting page or
 * markup assigns before rendering. Its Page_Load does nothing.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Marry.DAL;
using System.Xml.Serialization;
using Marry.Profile;


public partial class ask_AskPostItem : System.Web.UI.UserControl
{
    public string PostItemId;
    public string content;
    public string asker;
    public int Recommands;
    /// <summary>
    /// Unless assigned, this holds the time this control instance was created.
    /// </summary>
    public DateTime askdate = DateTime.Now;
    public bool isaccept;
    public bool isdone;
    public bool isSysget;
    public int topicUid;


    protected void Page_Load(object sender, EventArgs e)
    {

    }
}
