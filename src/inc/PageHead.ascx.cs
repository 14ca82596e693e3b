    /*
     * Keeps one static almanac record for the current day, shared by every instance of the control
     * across requests. It reloads the record from the Mry_chineselunisolar data layer when the
     * stored date's long-date text no longer matches today's. Before the record is published,
     * Page_Load trims its payable, taboo and conflict lists through GetFront.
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
    
    
    public class inc_PageHead : System.Web.UI.UserControl {
        
        #line default
        #line hidden
        
        public static Marry.DAL.Details.Mry_chineselunisolarDetails almanac = new Marry.DAL.Details.Mry_chineselunisolarDetails();
        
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
public inc_PageHead() {
}

protected void Page_Load(object sender, System.EventArgs e) {
		if (!base.IsPostBack && (almanac == null || almanac.cldate.ToLongDateString() != DateTime.Now.ToLongDateString()))
		{
			using (Marry.DAL.Mry_chineselunisolar dal = new Marry.DAL.Mry_chineselunisolar())
			{
				Marry.DAL.QueryParamsCollection qParam=new Marry.DAL.QueryParamsCollection(); 
				qParam.Add("cldate",DateTime .Now.ToString ("yyyy-MM-dd")); 
				System.Collections.Generic.List<Marry.DAL.Details.Mry_chineselunisolarDetails> dals = dal.GetDataSourceLST(qParam);
				if (dals.Count > 0)
				{
				//先在本地处理好再替换共享的 almanac
				Marry.DAL.Details.Mry_chineselunisolarDetails today = dals[0];
               today.payable = this.GetFront(today.payable); 
			   today.taboo= this.GetFront(today.taboo); 
			   today.conflict = this.GetFront(today.conflict  ); 
			   almanac = today;
				}
		   }
	   }
	}

/// <summary>
/// Splits on full-width and ASCII spaces and copies words in order, stopping once the word counter,
/// which also counts 嫁娶, passes 3; it then puts 嫁娶 in front if it was seen. For example, "a 嫁娶 b c
/// d" gives "嫁娶 a b c", and a 嫁娶 appearing after the stop is not found.
/// </summary>
protected string GetFront(string Src)
  {
    string result = "";
	int i=0;
    string[] words = Src.Split(new string[]{"　"," "},StringSplitOptions.RemoveEmptyEntries);
	bool hasMarriage = false;
    foreach(string s in words)
	{   
	  i++;
	  if(s=="嫁娶") hasMarriage=true;
	  else
	  {
	    result+=s + " ";
	    if(i>3) break;
	  }
	}
      if (hasMarriage) result = "嫁娶 " + result;
    return result.Trim();
  }
}

#pragma warning restore 1591
