/*
 * Picks a category set from the p request value and loads per-category and per-subcategory totals
 * of topics not hidden, on first load only. The chosen category rows go into p. GetCount reads a
 * count from rows matched in the totals tables.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Marry.DAL;

public partial class ask_ListTopTotal : System.Web.UI.UserControl
{
    protected DataTable dtSubCateTotals = new DataTable();
    protected DataTable dtCateTotals = new DataTable();
   public string[][] p;
    
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
		 var query = Utils.arrAskCategorys.Where(x => x[3] == (Request["p"] ?? "a"));
                // If no row has an x[3] equal to "a" either, the ToArray()[0] on the next line
                // throws.
                if (!query.Any()) query = Utils.arrAskCategorys.Where(x => x[3] == "a");   //不存在的分类按全部问题
                var pid = query.ToArray()[0][1];
                // For example, if the matched row's x[1] is "5", p becomes every row whose x[0] is
                // "5". If it is "0", p keeps the rows matched by x[3].
                if (pid != "0") query = Utils.arrAskCategorys.Where(x => x[0] == pid);
                p = query.ToArray();

            using (Mry_asktopics mt = new Mry_asktopics())
            {
                dtCateTotals = mt.SelectTable("select count(topcid),cateid from mry_asktopics where ishide = 0 group by cateid");
                dtSubCateTotals = mt.SelectTable("select count(topcid),subcateid from mry_asktopics where ishide = 0 group by subcateid");
            }
        }
    }

    protected Object GetCount(DataRow[] rows)
    {
        if (rows.Length == 0) return 0;
        return rows[0][0];
    }
}
