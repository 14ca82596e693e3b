using System;

namespace Marry.DAL
{
	/// <summary>UPDATE 的 SET 项：ToString() 返回 "col=value"(字符串加引号，其中的单引号写成两个)</summary>
	public class SetParameter
	{
		protected string _ColumnName;
		protected object _ColumnValue;
		protected SetDataType _DataType;

		public SetParameter(string ColumnName, object ColumnValue)
			: this(ColumnName, ColumnValue, ColumnValue is string ? SetDataType.String : SetDataType.Number)
		{
		}

		public SetParameter(string ColumnName, object ColumnValue, SetDataType DataType)
		{
			this._ColumnName = ColumnName;
			this._ColumnValue = ColumnValue;
			this._DataType = DataType;
		}

		public override string ToString()
		{
			string quote = this._DataType == SetDataType.String ? "'" : "";
			return this._ColumnName + "=" + quote + (quote == "'" ? Convert.ToString(this._ColumnValue).Replace("'", "''") : this._ColumnValue) + quote;
		}
	}
}
