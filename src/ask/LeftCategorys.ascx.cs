/*
 * Counts topics not hidden (ishide = 0) on first load: all of them, the done ones, and totals
 * grouped by category and by subcategory. These go into protected fields for the markup. On a
 * postback the queries are skipped, so the counts stay 0 and the tables stay empty.
 */
using System;
using System.Data;
using Marry.DAL;

using System.Linq;

public partial class ask_LeftCategorys : System.Web.UI.UserControl
{
    protected int allQues, doneQues;
    protected DataTable dtCateTotals = new DataTable(), dtSubCateTotals = new DataTable();
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            using (Mry_asktopics mt = new Mry_asktopics())
            {
                allQues = Convert.ToInt32(mt.BuildCommand("SELECT count(topcid) FROM mry_asktopics where ishide = 0").ExecuteScalar());
                doneQues = Convert.ToInt32(mt.BuildCommand("SELECT count(topcid) FROM mry_asktopics where isdone = 1 and ishide = 0").ExecuteScalar());

                dtCateTotals = mt.SelectTable("select count(topcid),cateid  from mry_asktopics where ishide = 0 group by cateid");
                dtSubCateTotals = mt.SelectTable("select count(topcid),subcateid  from mry_asktopics where ishide = 0 group by subcateid");
            }
        }
    }

    /// <summary>
    /// Returns column 0 of the first row, which is the count because each totals query selects
    /// count first. An empty array gives 0.
    /// </summary>
    protected Object GetCount(DataRow[] rows)
    {
        if (rows.Length == 0) return 0;
        return rows[0][0];
    }
}
