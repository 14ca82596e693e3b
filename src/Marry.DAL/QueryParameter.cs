/*
 * Renders one SQL condition fragment from a column name, an operator or a between range, a value,
 * and a data type that picks the delimiters around the value. ToString puts the public _BeforeText
 * in front and wraps the fragment in the left and right extension texts, so callers can add
 * surrounding text. An instance built with the parameterless constructor renders as an empty
 * string.
 */
using System.Web;
using System.Web.UI.WebControls;
using System.Data.SqlClient;
using System.Web.Caching;

namespace Marry.DAL
{
	public class QueryParameter
	{
		protected string _ColumnName;
		protected object _ColumnValue;
		protected QueryMethodOperator _Operator;
		protected QueryDataType _DataType;
		protected object _BetweenValue1;
		protected object _BetweenValue2;
		protected bool _IsBetween;
		protected string _leftExtends;
		protected string _rightExtends;

		public string LeftExtends
		{
			get{return _leftExtends;}
			set{this._leftExtends=value;}
		}
		public string RightExtends
		{
			get{return _rightExtends;}
			set{this._rightExtends=value;}
		}

		public string _BeforeText ;
		public string Logic ;
		/// <summary>
		/// True only after the parameterless constructor; ToString then returns an empty string.
		/// </summary>
		private bool IsNoInit ;
		public QueryParameter()
		{
			IsNoInit = true;
		}

		public QueryParameter(string ColumnName,object ColumnValue,QueryMethodOperator Operator,QueryDataType DataType)
		{
			this._leftExtends="";
			this._rightExtends="";
			this._ColumnName=ColumnName;
			this._ColumnValue=ColumnValue;
			this._Operator=Operator;
			this._DataType=DataType;
			IsNoInit = false;
			// Logic defaults to AND, but ToString never reads it.
			this.Logic = "AND";
		}

		public QueryParameter(string ColumnName,object ColumnValue,QueryMethodOperator Operator,QueryDataType DataType
			,string LeftExtend,string RightExtend,string Logic)
		{
			this._leftExtends=LeftExtend;
			this._rightExtends=RightExtend;
			this._ColumnName=ColumnName;
			this._ColumnValue=ColumnValue;
			this._Operator=Operator;
			this._DataType=DataType;
			IsNoInit = false;
			this.Logic = Logic;
		}

		/// <summary>
		/// The left and right extensions stay null and concatenate as nothing. The operator is
		/// never read because the between branch returns first.
		/// </summary>
		public QueryParameter(string ColumnName,object BetweenValue1,object BetweenValue2,QueryDataType DataType)
		{
			this._IsBetween=true;
			this._ColumnName=ColumnName;
			this._DataType=DataType;
			this._BetweenValue1=BetweenValue1;
			this._BetweenValue2=BetweenValue2;
			IsNoInit = false;
			this.Logic = "AND";
		}

		public override string ToString()
		{
			string valueText="";
			string lowText="";
			string highText="";
			string open="";
			string close="";

			if(this.IsNoInit)
			{
				return "";
			}
			// String wraps the value in quotes, Number in nothing, AccessDbDate in # and IN in
			// parentheses. An IsIn operator then forces parentheses for any type, which also stops
			// quote doubling.
			if(this._DataType==QueryDataType.String)
			{
				open="'";
				close="'";
			}
			else if(this._DataType==QueryDataType.Number)
			{
				open="";
				close="";
			}
			else if(this._DataType==QueryDataType.AccessDbDate)
			{
				open="#";
				close="#";
			}
			else if(this._DataType==QueryDataType.IN)
			{
				open="(";
				close=")";
			}
			if(this._Operator==QueryMethodOperator.IsIn) {open="(";close=")";}

			//字符串值中的单引号写成两个，值不会跳出引号
			string Literal(object value) { return open == "'" ? value.ToString().Replace("'", "''") : value.ToString(); }

			if(this._IsBetween)
			{
				// For example, column price, values 5 and 9 and type Number render "price BETWEEN
				// 5 AND 9 ", with a trailing space before the right extension.
				lowText=open+Literal(this._BetweenValue1)+close;
				highText=open+Literal(this._BetweenValue2)+close;
				return this._BeforeText + this._leftExtends + this._ColumnName+ " BETWEEN " +lowText +" AND "+highText+" "+this._rightExtends;
			}

			valueText=open+Literal(this._ColumnValue)+close;
			

			// For example, column title, value it's, Equation, String and empty extensions render
			// "title = 'it''s'".
			return this._BeforeText + this._leftExtends + this._ColumnName+ " "+ this.getOperatorString(this._Operator)+" "+valueText+this._rightExtends;
		}

		private string getOperatorString(QueryMethodOperator op)
		{
			switch(op)
			{
				case QueryMethodOperator.Equation:
					return "=";

				case QueryMethodOperator.IsIn:
				case QueryMethodOperator.In:
					return "IN";

				case QueryMethodOperator.Like:
					return "Like";

				case QueryMethodOperator.NotEquation:
					return "<>";

				case QueryMethodOperator.BigTo:
					return ">";

				case QueryMethodOperator.SmallTo:
					return "<";

				case QueryMethodOperator.SmallEquaTo:
					return "<=";

				case QueryMethodOperator.BigEquaTo:
					return ">=";
				// An operator not listed above yields null, which concatenates as nothing and
				// leaves two spaces between the column and the value.
				default:
					return null;
			}
		}

	}
}
