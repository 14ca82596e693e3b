using Marry.DAL;
using Xunit;

namespace Marry.Tests
{
    // The where-clause and SET-clause building the list and manage pages rest on (no database).
    public class QueryBuildingTests
    {
        [Fact]
        public void TermsAreJoinedByAndAfterALeadingWhere()
        {
            var q = new QueryParamsCollection();
            q.Add("ishide", 0);
            q.Add("cid", 3, QueryMethodOperator.Equation, QueryDataType.Number);
            q.Add("photocount", 0, QueryMethodOperator.BigTo);
            q.Add("title", "abc", QueryMethodOperator.NotEquation, QueryDataType.String);
            Assert.Equal(" where ishide = 0 AND cid = 3 AND photocount > 0 AND title <> 'abc'", q.ToString());

            q.Clear();
            Assert.Equal("", q.ToString());
        }

        [Fact]
        public void BracketOrsAKeywordSearchOverColumns()
        {
            var q = new QueryParamsCollection();
            q.Add("cid", 2, QueryMethodOperator.Equation, QueryDataType.Number);
            q.BeginBracket();
            q.Add("companyname", "%婚纱%", QueryMethodOperator.Like, QueryDataType.String);
            q.Add("address", "%婚纱%", QueryMethodOperator.Like, QueryDataType.String);
            q.EndBracket();
            Assert.Equal(" where cid = 2 AND (companyname Like '%婚纱%' OR address Like '%婚纱%')", q.ToString());
        }

        [Fact]
        public void ConditionOrJoinsTopLevelTerms()
        {
            var q = new QueryParamsCollection { Condition = QueryConditionOperator.Or };
            q.Add("albumid", 1);
            q.Add("albumid", "2");
            Assert.Equal(" where albumid = 1 OR albumid = '2'", q.ToString());
        }

        [Fact]
        public void InTakesAListOrASubQuery()
        {
            var q = new QueryParamsCollection();
            q.Add("photoid", "4,5,6", QueryMethodOperator.IsIn, QueryDataType.Number);
            q.Add("topcid", "(SELECT topcid FROM mry_askposts where uid = 7)", QueryMethodOperator.In, QueryDataType.Number);
            q.Add(new QueryParameter("newsid", "1,2", QueryMethodOperator.IsIn, QueryDataType.Number) { _BeforeText = "not " });
            Assert.Equal(" where photoid IN (4,5,6) AND topcid IN (SELECT topcid FROM mry_askposts where uid = 7) AND not newsid IN (1,2)", q.ToString());
        }

        [Fact]
        public void SetClauseQuotesStringsOnly()
        {
            var s = new SetParamsCollection();
            Assert.Equal("", s.ToString());
            s.Add(new SetParameter("picurl", "a/b.jpg"));
            s.Add(new SetParameter("readed", "1", SetDataType.Number));
            s.Add(new SetParameter("clicks", 5));
            s.Add(new SetParameter("descr", "说明", SetDataType.String));
            Assert.Equal(" SET picurl='a/b.jpg',readed=1,clicks=5,descr='说明'", s.ToString());
        }
    }
}
