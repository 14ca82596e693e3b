    /*
     * Builds paging links for a list page from the current query string. PageCount is stored in a
     * hidden field so it survives postbacks, CurrentPageIndex is read from the page parameter, and
     * GetPageUrl rebuilds the URL with a new page number. When RewriteExpression is set, the query
     * values are turned into a path by ConvertToRewrite. Bind stores the total page count that
     * GetStartPageIndex depends on.
     */
    using System;
    using System.Collections.Generic;
    using System.Web;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.Profile;
    using System.Web.Security;
    using System.Web.Caching;
    using System.Web.UI.WebControls;
    
    
    public class ParamPageNavigator : System.Web.UI.UserControl {
        
        #line default
        #line hidden
        
        protected const int MAXCOUNT = 10;
        
        protected System.Web.UI.WebControls.HiddenField hidRewriteExpression;
        
        protected System.Web.UI.WebControls.HiddenField hidPageCount;
        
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
public ParamPageNavigator() {
}

public string RewriteExpression
{
  set { hidRewriteExpression.Value=value; }
  get { return hidRewriteExpression.Value ; }
}

public int PageCount
{
	set{hidPageCount.Value =value.ToString()  ;}
	// An empty hidden field, as before Bind has run, reads as 0 pages.
	get{return hidPageCount.Value=="" ? 0 :Convert .ToInt32 (hidPageCount.Value) ;}
}

public int CurrentPageIndex
{
  get 
  {
    // Without a page parameter, page 1 is assumed.
    return Request.QueryString["page"]!=null?Convert.ToInt32(Request.QueryString["page"]):1 ;
  }
}

protected void Page_Load(object sender, System.EventArgs e) {
  if(IsPostBack) {
  
  }
}

public void Bind()
{
 Bind(PageCount);
}

public void Bind(int _PageCount)
{
  PageCount=_PageCount;
}

/// <summary>
/// Returns the multiple of MAXCOUNT just below the current page, as long as it does not exceed
/// PageCount. For example, page 23 gives 20, page 20 gives 10, and pages 1 to 10 give 0.
/// </summary>
protected int GetStartPageIndex()
{
  for(int i = 1; i <= PageCount; i++)
  {
    if(i%MAXCOUNT==0 && i<CurrentPageIndex && i>=CurrentPageIndex-MAXCOUNT) return i;
  }
  return 0;
}

public void RedirectTo(int _PageIndex)
{
  // Response.Redirect(string) ends the current response, so code after this call does not run.
  Response.Redirect(GetPageUrl(_PageIndex));
}
/// <summary>
/// Keeps every named query parameter in order; it drops the page parameter for page 1 and replaces
/// its value otherwise. With ?a=1&amp;page=3, page 1 gives path?a=1 and page 4 gives
/// path?a=1&amp;page=4.
/// </summary>
public string GetPageUrl(int Page)
{
  string vurl = "";
  bool ispage = false;
  for(int i = 0; i < Request.QueryString.Count; i++)
  {
    if(Request.QueryString.Keys[i]!=null)
    {
      if(Request.QueryString.Keys[i].ToLower()=="page") 
      {
        if(Page>1) vurl+=Request.QueryString.Keys[i]+"="+Page;
      }
      else
      {
        vurl+=Request.QueryString.Keys[i]+"="+HttpUtility.UrlEncode(Request.QueryString[i]);
      }
      if(Request.QueryString.Keys[i].ToLower()=="page")  ispage=true;
      if(i<Request.QueryString.Count-1) vurl+="&";
    }
  }
  
  if(vurl.LastIndexOf("&")==vurl.Length-1 && vurl!="") vurl = RemoveRightChar(vurl);
  if(!ispage && Page>1)
  {
    if(vurl!="") vurl+="&";
    vurl+="page="+Page;
  }
  string result = Request.Url.AbsolutePath+(vurl!=""?"?":"")+(vurl=="&"?"":vurl);
  if(this.RewriteExpression!="")
    return this.ConvertToRewrite(result,this.RewriteExpression);
  return result;
}

public static string RemoveRightChar(string SourceText)
{
  if(SourceText.Length>0)  return SourceText .Substring (0,SourceText.Length-1);
  return "";
}
protected string ConvertToRewrite(string Url,string RewriteExpr)
{
  string result = "";
  string suffix = "";
  if(RewriteExpr.IndexOf("*")>-1)
  {
    // Only the text on each side of the first * is used, as prefix and suffix.
    result = RewriteExpr.Split(new char[] { '*'})[0];
    suffix = RewriteExpr.Split(new char[] { '*'})[1];
  }
  else result = RewriteExpr;
  bool first = true;
  foreach(string s in Url.Split(new char[] { '&' ,'?'}))
  {
   if(!first)result+=s.Substring (s.IndexOf("=")+1,s.Length-s.IndexOf("=")-1)+"/";
   first = false;
  }
  if(suffix!="") result = RemoveRightChar(result);
  return result+suffix;
}
/// <summary>
/// This variant leaves out the keys named in Filters, matched case-sensitively, and always writes a
/// page parameter, even for page 1.
/// </summary>
public string GetPageUrl(int Page,string[] Filters)
{
  string result = "";
  bool ispage = false;
  List<string> flist = new List<string> ();
  foreach(string s in Filters)
  {
    flist.Add(s);
  }
  for(int i = 0; i < Request.QueryString.Count; i++)
  {
    if(Request.QueryString.Keys[i]!=null && !flist.Contains(Request.QueryString.Keys[i]))
    {
      result+=Request.QueryString.Keys[i]+"="+(Request.QueryString.Keys[i].ToLower()=="page" ? Page.ToString() : HttpUtility.UrlEncode(Request.QueryString[i]));
      if(Request.QueryString.Keys[i].ToLower()=="page") ispage=true;
      result+="&";
    }
  }
  if(result.Length>0 && result.Substring(result.Length-1,1)=="&") result=result.Substring(0,result.Length-1);
  if(!ispage)
  {
    if(result!="") result+="&";
    result+="page="+Page.ToString();
  }
  return Request.Url.AbsolutePath+(result!=""?"?":"")+(result=="&"?"":result);
}
}

#pragma warning restore 1591
