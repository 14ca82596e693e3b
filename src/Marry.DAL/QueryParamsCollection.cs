using System.Collections.Generic;

namespace Marry.DAL
{
	/// <summary>查询条件构造器：ToString() 返回 " where ..." 或 ""；BeginBracket/EndBracket 之间的条件以 OR 连接</summary>
	public class QueryParamsCollection
	{
		private List<string> _terms = new List<string>();
		private List<string> _bracket;

		/// <summary>顶层条件之间的连接方式(默认 And)</summary>
		public QueryConditionOperator Condition { get; set; }

		public void Add(QueryParameter param)
		{
			string term = param.ToString();
			if (term != "") (_bracket ?? _terms).Add(term);
		}

		public void Add(string ColumnName, object ColumnValue)
		{
			Add(ColumnName, ColumnValue, QueryMethodOperator.Equation);
		}

		public void Add(string ColumnName, object ColumnValue, QueryMethodOperator Operator)
		{
			Add(ColumnName, ColumnValue, Operator, ColumnValue is string ? QueryDataType.String : QueryDataType.Number);
		}

		public void Add(string ColumnName, object ColumnValue, QueryMethodOperator Operator, QueryDataType DataType)
		{
			Add(new QueryParameter(ColumnName, ColumnValue, Operator, DataType));
		}

		public void BeginBracket()
		{
			_bracket = new List<string>();
		}

		public void EndBracket()
		{
			List<string> terms = _bracket;
			_bracket = null;
			if (terms != null && terms.Count > 0) _terms.Add("(" + string.Join(" OR ", terms.ToArray()) + ")");
		}

		public void Clear()
		{
			_terms.Clear();
			_bracket = null;
		}

		public override string ToString()
		{
			if (_terms.Count == 0) return "";
			return " where " + string.Join(Condition == QueryConditionOperator.Or ? " OR " : " AND ", _terms.ToArray());
		}
	}
}
