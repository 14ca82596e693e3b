using System;
using System.Data.SqlClient;
using System.Web;

namespace Marry.DAL
{
	#region Options

	public enum SetDataType
	{ 
		String,  
		Number
	}

	public enum QueryDataType
	{
		String,
		Number,
		AccessDbDate,
		IN
	}
	public enum QueryMethodOperator 
	{ 
		Equation,   
		In,
		NotEquation,
		Like,
		BigTo,
		SmallTo,
		BigEquaTo,
		SmallEquaTo
	}
	#endregion
}
