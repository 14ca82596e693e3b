/*
 * Builds QuestionItems, a table holding up to four of the most recently active visible topics from
 * each sub-category, in the order the grouping query returns the sub-categories.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Data;
using Marry.DAL;
using Marry.DAL.Base;
using Marry.DAL.Details;

public partial class ask_Default : System.Web.UI.Page
{
    protected DataTable QuestionItems = new DataTable();
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            using (DbObject d = new DbObject())
            {
                // top 0 returns no rows but gives the table the same five columns, so rows copied
                // from the later queries by ItemArray line up by position.
                QuestionItems = d.SelectTable("select top 0 subcateid,topcid,subject,asks,hots from mry_asktopics");
                // Grouping yields each subcateid once, including sub-categories whose topics are
                // all hidden; those add no rows.
                DataRowCollection subCateRows = d.SelectTable("select subcateid from mry_asktopics group by subcateid").Rows;
                foreach (DataRow subCateRow in subCateRows)
                {
                    DataRowCollection topicRows = d.SelectTable("select top 4 subcateid,topcid,subject,asks,hots from mry_asktopics where subcateid = " + subCateRow["subcateid"] + " and ishide = 0 order by lastaskdate desc").Rows;
                    foreach (DataRow topicRow in topicRows)
                    {
                        QuestionItems.Rows.Add(topicRow.ItemArray);
                    }
                }
            }
        }
    }
}
