/*
 * Gives tables a data-access class derived from DbObject. Mry_businessquestionsBase and
 * Mry_newscommentBase carry the same set of operations, while Mry_businessquestions and
 * Mry_personuser only forward constructors. Single-row insert, update and delete bind values to
 * SqlParameter arrays and run through BuildCommand. GetDetails fills a DataTable with a
 * SqlDataAdapter on Conn and maps one row by hand. Reads hand SQL text to SelectTable or Page and
 * turn rows into details objects through their DataRow constructors. The free-form Update and
 * Delete overloads, and every filtered read, splice the ToString text of SetParamsCollection or
 * QueryParamsCollection straight into the statement.
 */
namespace Marry.DAL.EntityBase
{




	/// <summary>通用业务咨询数据表实体基类</summary>
	public class Mry_businessquestionsBase:Marry.DAL.Base.DbObject
	{
		#region new 方法
		
		/// <summary>实例方法</summary>
		public Mry_businessquestionsBase():base(){}

		/// <summary>实例方法</summary>
		/// <param name="ConnString">数据库连接字符串</param>
		public Mry_businessquestionsBase(string ConnString):base(ConnString){}

		/// <summary>实例方法</summary>
		/// <param name="Connection">数据库连接对象</param>
		public Mry_businessquestionsBase(System.Data.SqlClient.SqlConnection Connection):base(Connection){}
		#endregion

				/// <summary>添加 通用业务咨询数据表 数据</summary>
		/// <param name="mry_businessquestionsDetails">通用业务咨询数据表 数据实体</param>
		/// <returns></returns>
				public long Add(Marry.DAL.Details.Mry_businessquestionsDetails mry_businessquestionsDetails)
		{
			// questionid is not among the parameters, so the database supplies it. The method
			// returns that generated key, read back by a second command.
			long result = 0;
			System.Data.SqlClient.SqlCommand Command = null;
			System.Data.SqlClient.SqlParameter[] param = new System.Data.SqlClient.SqlParameter[] 

			{
				new System.Data.SqlClient.SqlParameter("buid", System.Data.SqlDbType.Int ),
				new System.Data.SqlClient.SqlParameter("bbsuid", System.Data.SqlDbType.Int ),
				new System.Data.SqlClient.SqlParameter("postuname", System.Data.SqlDbType.NVarChar ),
				new System.Data.SqlClient.SqlParameter("tel", System.Data.SqlDbType.NVarChar ),
				new System.Data.SqlClient.SqlParameter("qq", System.Data.SqlDbType.NVarChar ),
				new System.Data.SqlClient.SqlParameter("msn", System.Data.SqlDbType.NVarChar ),
				new System.Data.SqlClient.SqlParameter("email", System.Data.SqlDbType.NVarChar ),
				new System.Data.SqlClient.SqlParameter("content", System.Data.SqlDbType.NVarChar ),
				new System.Data.SqlClient.SqlParameter("ip", System.Data.SqlDbType.NVarChar ),
				new System.Data.SqlClient.SqlParameter("postdate", System.Data.SqlDbType.DateTime ),
				new System.Data.SqlClient.SqlParameter("ask", System.Data.SqlDbType.NVarChar ),
				new System.Data.SqlClient.SqlParameter("askdate", System.Data.SqlDbType.DateTime ),
				new System.Data.SqlClient.SqlParameter("readed", System.Data.SqlDbType.Bit ),
			};
			// Values are bound by array position, so this order must stay aligned with the
			// parameter list above and with the column list in the insert.
			param[0].Value = mry_businessquestionsDetails.buid;
			param[1].Value = mry_businessquestionsDetails.bbsuid;
			param[2].Value = mry_businessquestionsDetails.postuname;
			param[3].Value = mry_businessquestionsDetails.tel;
			param[4].Value = mry_businessquestionsDetails.qq;
			param[5].Value = mry_businessquestionsDetails.msn;
			param[6].Value = mry_businessquestionsDetails.email;
			param[7].Value = mry_businessquestionsDetails.content;
			param[8].Value = mry_businessquestionsDetails.ip;
			param[9].Value = mry_businessquestionsDetails.postdate;
			param[10].Value = mry_businessquestionsDetails.ask;
			param[11].Value = mry_businessquestionsDetails.askdate;
			param[12].Value = mry_businessquestionsDetails.readed;

			Command=BuildCommand("insert into [Mry_businessquestions] ([buid],[bbsuid],[postuname],[tel],[qq],[msn],[email],[content],[ip],[postdate],[ask],[askdate],[readed]) values (@buid,@bbsuid,@postuname,@tel,@qq,@msn,@email,@content,@ip,@postdate,@ask,@askdate,@readed)",param);
			Command.ExecuteNonQuery();

			// @@Identity is the last identity value produced in the current session. This command
			// must therefore share the insert's session for the result to be the new row's key.
			// Convert.ToInt64 turns the returned decimal into the long result.
			Command=BuildCommand("Select @@Identity");
			result =System.Convert.ToInt64(Command.ExecuteScalar());
			return result;
		}
		
		/// <summary>删除 通用业务咨询数据表 指定的数据</summary>
		/// <param name="questionid"></param>
		/// <returns>是否删除成功</returns>
		public int Delete(int questionid)
		{
			// Returns the ExecuteNonQuery count, which is 0 when no row has that id, not a true or
			// false flag.
			System.Data.SqlClient.SqlParameter[] param = new System.Data.SqlClient.SqlParameter[] 
			{
				new System.Data.SqlClient.SqlParameter("questionid", System.Data.SqlDbType.Int ),
			};
			param[0].Value = questionid;
			System.Data.SqlClient.SqlCommand Command=BuildCommand("Delete From [mry_businessquestions] where [questionid]=@questionid",param);
			return Command.ExecuteNonQuery();
		}
		
		/// <summary>更新 通用业务咨询数据表 数据</summary>
		/// <param name="mry_businessquestionsDetails">通用业务咨询数据表 数据实体</param>
		/// <returns></returns>
		public int Update(Marry.DAL.Details.Mry_businessquestionsDetails mry_businessquestionsDetails)
		{
			// questionid is bound last and only used in the WHERE clause. Every other column,
			// including postdate, is overwritten with the object's values, and the return value is
			// the number of rows changed.
			System.Data.SqlClient.SqlParameter[] param = new System.Data.SqlClient.SqlParameter[] 
			{
				new System.Data.SqlClient.SqlParameter("buid", System.Data.SqlDbType.Int ),
				new System.Data.SqlClient.SqlParameter("bbsuid", System.Data.SqlDbType.Int ),
				new System.Data.SqlClient.SqlParameter("postuname", System.Data.SqlDbType.NVarChar ),
				new System.Data.SqlClient.SqlParameter("tel", System.Data.SqlDbType.NVarChar ),
				new System.Data.SqlClient.SqlParameter("qq", System.Data.SqlDbType.NVarChar ),
				new System.Data.SqlClient.SqlParameter("msn", System.Data.SqlDbType.NVarChar ),
				new System.Data.SqlClient.SqlParameter("email", System.Data.SqlDbType.NVarChar ),
				new System.Data.SqlClient.SqlParameter("content", System.Data.SqlDbType.NVarChar ),
				new System.Data.SqlClient.SqlParameter("ip", System.Data.SqlDbType.NVarChar ),
				new System.Data.SqlClient.SqlParameter("postdate", System.Data.SqlDbType.DateTime ),
				new System.Data.SqlClient.SqlParameter("ask", System.Data.SqlDbType.NVarChar ),
				new System.Data.SqlClient.SqlParameter("askdate", System.Data.SqlDbType.DateTime ),
				new System.Data.SqlClient.SqlParameter("readed", System.Data.SqlDbType.Bit ),
				new System.Data.SqlClient.SqlParameter("questionid", System.Data.SqlDbType.Int )
		
			};
			param[0].Value = mry_businessquestionsDetails.buid;
			param[1].Value = mry_businessquestionsDetails.bbsuid;
			param[2].Value = mry_businessquestionsDetails.postuname;
			param[3].Value = mry_businessquestionsDetails.tel;
			param[4].Value = mry_businessquestionsDetails.qq;
			param[5].Value = mry_businessquestionsDetails.msn;
			param[6].Value = mry_businessquestionsDetails.email;
			param[7].Value = mry_businessquestionsDetails.content;
			param[8].Value = mry_businessquestionsDetails.ip;
			param[9].Value = mry_businessquestionsDetails.postdate;
			param[10].Value = mry_businessquestionsDetails.ask;
			param[11].Value = mry_businessquestionsDetails.askdate;
			param[12].Value = mry_businessquestionsDetails.readed;
			param[13].Value = mry_businessquestionsDetails.questionid;

			System.Data.SqlClient.SqlCommand Command=BuildCommand("Update [mry_businessquestions] set [buid]=@buid,[bbsuid]=@bbsuid,[postuname]=@postuname,[tel]=@tel,[qq]=@qq,[msn]=@msn,[email]=@email,[content]=@content,[ip]=@ip,[postdate]=@postdate,[ask]=@ask,[askdate]=@askdate,[readed]=@readed where [questionid]=@questionid",param);
			return Command.ExecuteNonQuery();
		}		
		
		/// <summary>获取一个 通用业务咨询数据表 数据的实体</summary>
		/// <param name="questionid"></param>
		/// <returns>通用业务咨询数据表 数据实体</returns>
		public Marry.DAL.Details.Mry_businessquestionsDetails GetDetails(int questionid)
		{
			Marry.DAL.Details.Mry_businessquestionsDetails mry_businessquestionsDetails=new Marry.DAL.Details.Mry_businessquestionsDetails();
			System.Data.DataTable RetTable=new System.Data.DataTable();
			// The adapter runs on the inherited Conn. Fill opens the connection itself if it is
			// closed and closes it again afterwards.
			System.Data.SqlClient.SqlDataAdapter da=new System.Data.SqlClient.SqlDataAdapter("Select * from [mry_businessquestions] where [questionid]=@questionid",Conn);
			da.SelectCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("questionid",questionid));			
			da.Fill(RetTable);

			System.Data.DataRow dr=null;
			// A missing id gives null rather than an empty object, so callers must check before
			// reading fields.
			if(RetTable.Rows.Count==0)
				return null;
			else
				dr=RetTable.Rows[0];

			// Convert.ToInt32, ToDateTime and ToBoolean throw InvalidCastException on a DBNull
			// column. Convert.ToString turns DBNull into an empty string.
			mry_businessquestionsDetails.questionid=System.Convert.ToInt32(dr["questionid"]);
			mry_businessquestionsDetails.buid=System.Convert.ToInt32(dr["buid"]);
			mry_businessquestionsDetails.bbsuid=System.Convert.ToInt32(dr["bbsuid"]);
			mry_businessquestionsDetails.postuname=System.Convert.ToString(dr["postuname"]);
			mry_businessquestionsDetails.tel=System.Convert.ToString(dr["tel"]);
			mry_businessquestionsDetails.qq=System.Convert.ToString(dr["qq"]);
			mry_businessquestionsDetails.msn=System.Convert.ToString(dr["msn"]);
			mry_businessquestionsDetails.email=System.Convert.ToString(dr["email"]);
			mry_businessquestionsDetails.content=System.Convert.ToString(dr["content"]);
			mry_businessquestionsDetails.ip=System.Convert.ToString(dr["ip"]);
			mry_businessquestionsDetails.postdate=System.Convert.ToDateTime(dr["postdate"]);
			mry_businessquestionsDetails.ask=System.Convert.ToString(dr["ask"]);
			// askdate is the only column mapped with a null guard. A DBNull becomes null, and
			// Convert.ToDateTime(null) yields DateTime.MinValue, which callers see in place of a
			// missing answer date.
			mry_businessquestionsDetails.askdate=System.Convert.ToDateTime(dr["askdate"] is System.DBNull ? null : dr["askdate"]);
			mry_businessquestionsDetails.readed=System.Convert.ToBoolean(dr["readed"]);
			return mry_businessquestionsDetails;
		}
		#region 分页
		/// <summary>获取 通用业务咨询数据表 分页数据表(返回列:questionid,buid,bbsuid,postuname,tel,qq,msn,email,content,ip,postdate,ask,askdate,readed)</summary>
		/// <param name="PageIndex">页码(是PageIndex,不是CurrentPageIndex)</param>
		/// <param name="PageSize">页大小</param>
		/// <param name="RecordCount">总记录数</param>
		/// <param name="PageCount">页总数</param>
		/// <param name="qpc">条件构造器</param>
		/// <returns>通用业务咨询数据表 数据表</returns>
		public System.Data.DataTable GetDataSource(int PageIndex,int PageSize,ref int RecordCount,ref int PageCount,Marry.DAL.QueryParamsCollection qpc)
		{
			// Delegates to the inherited Page helper with the table, the key column, an empty
			// field argument, a fixed newest-first sort and the rendered filter. RecordCount and
			// PageCount come back through the ref arguments.
			return Page("mry_businessquestions","questionid","","questionid desc",qpc.ToString(),PageIndex,PageSize,ref RecordCount,ref PageCount);
		}

		/// <summary>获取 通用业务咨询数据表 分页数据表</summary>
		/// <param name="PageIndex">页码(是PageIndex,不是CurrentPageIndex)</param>
		/// <param name="PageSize">页大小</param>
		/// <param name="fields">返回的列,如:userid,name</param>
		/// <param name="RecordCount">总记录数</param>
		/// <param name="PageCount">页总数</param>
		/// <param name="qpc">条件构造器</param>
		/// <returns>通用业务咨询数据表 数据表</returns>
		public System.Data.DataTable GetDataSource(int PageIndex,int PageSize,string fields,ref int RecordCount,ref int PageCount,Marry.DAL.QueryParamsCollection qpc)
		{
			// Same call as above except that the caller's field list is passed through, so only
			// those columns are returned.
			return Page("mry_businessquestions","questionid",fields,"questionid desc",qpc.ToString(),PageIndex,PageSize,ref RecordCount,ref PageCount);
		}

		/// <summary>返回一页的源(PagedDataSource)</summary>
		/// <param name="CurrentPageIndex">当前页</param>
		/// <param name="PageSize">页大小</param>
		/// <returns>分页的数据源(PagedDataSource)</returns>
		public System.Web.UI.WebControls.PagedDataSource GetDataSource(int CurrentPageIndex,int PageSize)
		{
			System.Web.UI.WebControls.PagedDataSource dataSource = new System.Web.UI.WebControls.PagedDataSource();
			// The whole table is read into memory, and PagedDataSource cuts the page out of its
			// DefaultView. CurrentPageIndex is zero-based, and with no ORDER BY the rows keep
			// whatever order the server returns.
			dataSource.DataSource = SelectTable("SELECT * FROM [mry_businessquestions] ").DefaultView; 
			dataSource.AllowPaging = true;
			dataSource.CurrentPageIndex = CurrentPageIndex;
			dataSource.PageSize = PageSize;
			return dataSource;
		}

		/// <summary>返回一页的源(PagedDataSource)</summary>
		/// <param name="CurrentPageIndex">当前页</param>
		/// <param name="PageSize">页大小</param>
		/// <param name="qpc">条件构造器</param>
		/// <returns>分页的数据源(PagedDataSource)</returns>
		public System.Web.UI.WebControls.PagedDataSource GetDataSource(int CurrentPageIndex,int PageSize,Marry.DAL.QueryParamsCollection qpc)
		{
			System.Web.UI.WebControls.PagedDataSource dataSource = new System.Web.UI.WebControls.PagedDataSource();
			// The filter text is appended right after the table name, so qpc must render its own
			// WHERE keyword, or nothing at all for no filter.
			dataSource.DataSource = SelectTable("SELECT * FROM [mry_businessquestions] " + qpc.ToString()).DefaultView; 
			dataSource.AllowPaging = true;
			dataSource.CurrentPageIndex = CurrentPageIndex;
			dataSource.PageSize = PageSize;
			return dataSource;
		}
		#endregion
		#region 普通获取源方法
		/// <summary>获取所有 通用业务咨询数据表 的数据,按主键倒叙排列的数据源</summary>
		/// <returns>通用业务咨询数据表 数据表</returns>
		public System.Data.DataTable GetDataSource()
		{
			// Sorted newest first by the key, unlike the PagedDataSource overloads.
			return SelectTable("SELECT * FROM [mry_businessquestions] ORDER BY questionid DESC");
		}
		/// <summary>获取所有 通用业务咨询数据表 的数据,按主键倒叙排列的数据源</summary>
		/// <param name="qpc">查询条件构造器</param>
		/// <returns>通用业务咨询数据表 数据表</returns>
		public System.Data.DataTable GetDataSource(Marry.DAL.QueryParamsCollection qpc)
		{
			// The filter sits between FROM and ORDER BY, so its text must be a complete condition
			// clause and nothing more.
			return SelectTable("SELECT * FROM [mry_businessquestions] " + qpc.ToString() + " ORDER BY questionid DESC");
		}
		/// <summary>获取所有 通用业务咨询数据表 的数据,按主键倒叙排列的实体数组</summary>
		/// <returns>通用业务咨询数据表 实体数组</returns>
		public Marry.DAL.Details.Mry_businessquestionsDetails[] GetDataSourceORM()
		{
			// The array is sized to the row count, so an empty table gives an empty array. Each
			// element is built by the details class's DataRow constructor.
			System.Data.DataTable dt=SelectTable("SELECT * FROM [mry_businessquestions] ORDER BY questionid DESC");
			Marry.DAL.Details.Mry_businessquestionsDetails[] mry_businessquestionsDetailsArr = new Marry.DAL.Details.Mry_businessquestionsDetails[dt.Rows.Count];
			for(int i=0;i<dt.Rows.Count;i++)
				mry_businessquestionsDetailsArr[i]=new Marry.DAL.Details.Mry_businessquestionsDetails(dt.Rows[i]);
			return mry_businessquestionsDetailsArr;
		}
		/// <summary>获取所有 通用业务咨询数据表 的数据,按主键倒叙排列的实体数组</summary>
		/// <param name="qpc">查询条件构造器</param>
		/// <returns>通用业务咨询数据表 实体数组</returns>
		public Marry.DAL.Details.Mry_businessquestionsDetails[] GetDataSourceORM(Marry.DAL.QueryParamsCollection qpc)
		{
			// Filtered form of the array read; rows keep the descending key order.
			System.Data.DataTable dt=SelectTable("SELECT * FROM [mry_businessquestions] " + qpc.ToString() + " ORDER BY questionid DESC");
			Marry.DAL.Details.Mry_businessquestionsDetails[] mry_businessquestionsDetailsArr = new Marry.DAL.Details.Mry_businessquestionsDetails[dt.Rows.Count];
			for(int i=0;i<dt.Rows.Count;i++)
				mry_businessquestionsDetailsArr[i]=new Marry.DAL.Details.Mry_businessquestionsDetails(dt.Rows[i]);
			return mry_businessquestionsDetailsArr;
		}
		/// <summary>获取所有 通用业务咨询数据表 的数据,按主键倒叙排列的实体数组</summary>
		/// <returns>通用业务咨询数据表 实体数组</returns>
		public System.Collections.Generic.List<Marry.DAL.Details.Mry_businessquestionsDetails> GetDataSourceLST()
		{
			// Same rows and order as GetDataSourceORM, collected into a List so callers can add or
			// remove entries.
			System.Data.DataTable dt=SelectTable("SELECT * FROM [mry_businessquestions] ORDER BY questionid DESC");
			System.Collections.Generic.List<Marry.DAL.Details.Mry_businessquestionsDetails> mry_businessquestionsDetailsLst = new System.Collections.Generic.List<Marry.DAL.Details.Mry_businessquestionsDetails>();
	        for(int i=0;i<dt.Rows.Count;i++)
                mry_businessquestionsDetailsLst.Add(new Marry.DAL.Details.Mry_businessquestionsDetails(dt.Rows[i]));
	        return mry_businessquestionsDetailsLst;
		}
		/// <summary>获取所有 通用业务咨询数据表 的数据,按主键倒叙排列的实体数组</summary>
		/// <param name="qpc">查询条件构造器</param>
		/// <returns>通用业务咨询数据表 实体数组</returns>
		public System.Collections.Generic.List<Marry.DAL.Details.Mry_businessquestionsDetails> GetDataSourceLST(Marry.DAL.QueryParamsCollection qpc)
		{
			// Filtered list form, using the same splice rules for qpc as the other filtered reads.
			System.Data.DataTable dt=SelectTable("SELECT * FROM [mry_businessquestions] " + qpc.ToString() + " ORDER BY questionid DESC");
			System.Collections.Generic.List<Marry.DAL.Details.Mry_businessquestionsDetails> mry_businessquestionsDetailsLst = new System.Collections.Generic.List<Marry.DAL.Details.Mry_businessquestionsDetails>();
	        for(int i=0;i<dt.Rows.Count;i++)
                mry_businessquestionsDetailsLst.Add(new Marry.DAL.Details.Mry_businessquestionsDetails(dt.Rows[i]));
	        return mry_businessquestionsDetailsLst;
		}
		#endregion
		/// <summary>SQL的更新语句</summary>
		/// <param name="spc">SQL字段和数值集合构造器</param>
		/// <param name="qpc">查询条件构造器</param>
		public void Update(Marry.DAL.SetParamsCollection spc,Marry.DAL.QueryParamsCollection qpc)
		{
			// The statement is just the table name followed directly by the two rendered texts.
			// spc must therefore start with its SET keyword and include the spacing before qpc's
			// condition.
			System.Data.SqlClient.SqlCommand Command=BuildCommand("UPDATE [mry_businessquestions] " + spc.ToString() + qpc.ToString());
			Command.ExecuteNonQuery();
		}
		
		/// <summary>SQL的更新语句，更新所有记录</summary>
		/// <param name="spc">SQL字段和数值集合构造器</param>
		public void Update(Marry.DAL.SetParamsCollection spc)
		{
			// An empty QueryParamsCollection is passed, so whatever a fresh collection renders
			// becomes the whole condition.
			Update(spc,new Marry.DAL.QueryParamsCollection());
		}
		
		/// <summary>SQL的删除语句</summary>
		/// <param name="pqc">条件构造器</param>
		public void Delete(Marry.DAL.QueryParamsCollection pqc)
		{
			// Rows are removed by whatever condition pqc renders; nothing is returned, so the
			// deleted count is not available to the caller.
			System.Data.SqlClient.SqlCommand Command=BuildCommand("DELETE FROM [mry_businessquestions] " + pqc.ToString());
			Command.ExecuteNonQuery();
		}
		
		/// <summary>SQL的删除语句，删除所有记录</summary>
		public void Delete()
		{
			// Uses a freshly created, empty condition collection as the filter.
			Delete(new Marry.DAL.QueryParamsCollection());
		}
		
		/// <summary>SQL的删除语句</summary>
		/// <param name="splitedIDs">用逗号分割的id列</param>
		public void DeleteSplitedIDs(string splitedIDs)
		{
			System.Collections.Generic.List<string> ids = new System.Collections.Generic.List<string>();
			// A null argument is treated as an empty string. Each comma-separated part is trimmed
			// and kept only if it parses as an int, then written back in canonical form. For
			// example " 07, x,5" keeps 7 and 5 and deletes WHERE questionid in (7,5).
			foreach(string part in (splitedIDs ?? "").Split(','))
			{
				int id;
				if(int.TryParse(part.Trim(), out id))
					ids.Add(id.ToString());
			}
			// With no usable id left, no command is sent, so an empty IN list never reaches SQL
			// Server.
			if(ids.Count == 0)
				return;
			System.Data.SqlClient.SqlCommand Command=BuildCommand("DELETE FROM [mry_businessquestions] WHERE questionid in (" + string.Join(",", ids.ToArray()) + ")");
			Command.ExecuteNonQuery();
		}
	}
}

namespace Marry.DAL
{
	/// <summary>通用业务咨询实体</summary>
	public class Mry_businessquestions:Marry.DAL.EntityBase.Mry_businessquestionsBase
	{
		#region new 方法
		
		/// <summary>实例方法</summary>
		public Mry_businessquestions():base(){}
		
		/// <summary>实例方法</summary>
		/// <param name="ConnString">数据库连接字符串</param>
		public Mry_businessquestions(string ConnString):base(ConnString){}

		/// <summary>
		/// Accepts an existing SqlConnection object instead of a connection string, so several
		/// entity objects can work on one connection.
		/// </summary>
		public Mry_businessquestions(System.Data.SqlClient.SqlConnection Connection):base(Connection){}
		#endregion
	}
}
namespace Marry.DAL
{
	/// <summary>会员信息</summary>
	public class Mry_personuser:Marry.DAL.EntityBase.Mry_personuserBase
	{
		#region new 方法
		
		///<summary>实例方法</summary>
		public Mry_personuser():base(){}
		
		///<summary>实例方法</summary>
		///<param name="ConnString">数据库连接字符串</param>
		public Mry_personuser(string ConnString):base(ConnString){}

		/// <summary>
		/// Same connection-sharing constructor as the other entity classes.
		/// </summary>
		public Mry_personuser(System.Data.SqlClient.SqlConnection Connection):base(Connection){}
		#endregion
		}
}

namespace Marry.DAL.EntityBase
{
	/// <summary>信息评论数据表实体基类</summary>
	public class Mry_newscommentBase:Marry.DAL.Base.DbObject
	{
		#region new 方法
		
		/// <summary>实例方法</summary>
		public Mry_newscommentBase():base(){}

		/// <summary>实例方法</summary>
		/// <param name="ConnString">数据库连接字符串</param>
		public Mry_newscommentBase(string ConnString):base(ConnString){}

		/// <summary>实例方法</summary>
		/// <param name="Connection">数据库连接对象</param>
		public Mry_newscommentBase(System.Data.SqlClient.SqlConnection Connection):base(Connection){}
		#endregion

		/// <summary>添加 信息评论数据表 数据</summary>
		/// <param name="mry_newscommentDetails">信息评论数据表 数据实体</param>
		/// <returns></returns>
		public long Add(Marry.DAL.Details.Mry_newscommentDetails mry_newscommentDetails)
		{
			// commentid is left to the database. The method returns it through a second @@Identity
			// query, which must run in the same session as the insert.
			long result = 0;
			System.Data.SqlClient.SqlCommand Command = null;
			System.Data.SqlClient.SqlParameter[] param = new System.Data.SqlClient.SqlParameter[] 
			{
				new System.Data.SqlClient.SqlParameter("newsid", System.Data.SqlDbType.Int ),
				new System.Data.SqlClient.SqlParameter("bbsuid", System.Data.SqlDbType.Int ),
				new System.Data.SqlClient.SqlParameter("postname", System.Data.SqlDbType.NVarChar ),
				new System.Data.SqlClient.SqlParameter("content", System.Data.SqlDbType.NVarChar ),
				new System.Data.SqlClient.SqlParameter("postdate", System.Data.SqlDbType.DateTime ),
				new System.Data.SqlClient.SqlParameter("ip", System.Data.SqlDbType.NVarChar ),
			};
			// Bound by array position; keep this order in step with the parameter array and the
			// column list.
			param[0].Value = mry_newscommentDetails.newsid;
			param[1].Value = mry_newscommentDetails.bbsuid;
			param[2].Value = mry_newscommentDetails.postname;
			param[3].Value = mry_newscommentDetails.content;
			param[4].Value = mry_newscommentDetails.postdate;
			param[5].Value = mry_newscommentDetails.ip;

			Command=BuildCommand("insert into [Mry_newscomment] ([newsid],[bbsuid],[postname],[content],[postdate],[ip]) values (@newsid,@bbsuid,@postname,@content,@postdate,@ip)",param);
			Command.ExecuteNonQuery();

			Command=BuildCommand("Select @@Identity");
			result =System.Convert.ToInt64(Command.ExecuteScalar());
			return result;
		}
		
		/// <summary>删除 信息评论数据表 指定的数据</summary>
		/// <param name="commentid"></param>
		/// <returns>是否删除成功</returns>
		public int Delete(int commentid)
		{
			// Returns the number of rows deleted, 0 when the id is unknown.
			System.Data.SqlClient.SqlParameter[] param = new System.Data.SqlClient.SqlParameter[] 
			{
				new System.Data.SqlClient.SqlParameter("commentid", System.Data.SqlDbType.Int ),
			};
			param[0].Value = commentid;
			System.Data.SqlClient.SqlCommand Command=BuildCommand("Delete From [mry_newscomment] where [commentid]=@commentid",param);
			return Command.ExecuteNonQuery();
		}
		
		/// <summary>更新 信息评论数据表 数据</summary>
		/// <param name="mry_newscommentDetails">信息评论数据表 数据实体</param>
		/// <returns></returns>
		public int Update(Marry.DAL.Details.Mry_newscommentDetails mry_newscommentDetails)
		{
			// commentid is bound last and used only as the WHERE key. The other six columns are
			// written from the object.
			System.Data.SqlClient.SqlParameter[] param = new System.Data.SqlClient.SqlParameter[] 
			{
				new System.Data.SqlClient.SqlParameter("newsid", System.Data.SqlDbType.Int ),
				new System.Data.SqlClient.SqlParameter("bbsuid", System.Data.SqlDbType.Int ),
				new System.Data.SqlClient.SqlParameter("postname", System.Data.SqlDbType.NVarChar ),
				new System.Data.SqlClient.SqlParameter("content", System.Data.SqlDbType.NVarChar ),
				new System.Data.SqlClient.SqlParameter("postdate", System.Data.SqlDbType.DateTime ),
				new System.Data.SqlClient.SqlParameter("ip", System.Data.SqlDbType.NVarChar ),
				new System.Data.SqlClient.SqlParameter("commentid", System.Data.SqlDbType.Int )
			};
			param[0].Value = mry_newscommentDetails.newsid;
			param[1].Value = mry_newscommentDetails.bbsuid;
			param[2].Value = mry_newscommentDetails.postname;
			param[3].Value = mry_newscommentDetails.content;
			param[4].Value = mry_newscommentDetails.postdate;
			param[5].Value = mry_newscommentDetails.ip;
			param[6].Value = mry_newscommentDetails.commentid;

			System.Data.SqlClient.SqlCommand Command=BuildCommand("Update [mry_newscomment] set [newsid]=@newsid,[bbsuid]=@bbsuid,[postname]=@postname,[content]=@content,[postdate]=@postdate,[ip]=@ip where [commentid]=@commentid",param);
			return Command.ExecuteNonQuery();
		}
		
		/// <summary>获取一个 信息评论数据表 数据的实体</summary>
		/// <param name="commentid"></param>
		/// <returns>信息评论数据表 数据实体</returns>
		public Marry.DAL.Details.Mry_newscommentDetails GetDetails(int commentid)
		{
			Marry.DAL.Details.Mry_newscommentDetails mry_newscommentDetails=new Marry.DAL.Details.Mry_newscommentDetails();
			System.Data.DataTable RetTable=new System.Data.DataTable();
			// The adapter uses the shared Conn and opens or closes it around Fill as needed.
			System.Data.SqlClient.SqlDataAdapter da=new System.Data.SqlClient.SqlDataAdapter("Select * from [mry_newscomment] where [commentid]=@commentid",Conn);
			da.SelectCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("commentid",commentid));
			da.Fill(RetTable);

			System.Data.DataRow dr=null;
			// No matching row gives null.
			if(RetTable.Rows.Count==0)
				return null;
			else
				dr=RetTable.Rows[0];

			// Unlike the questions table, no column here has a DBNull guard. A null newsid, bbsuid
			// or postdate makes the Convert call throw, while string columns turn DBNull into
			// empty text.
			mry_newscommentDetails.commentid=System.Convert.ToInt32(dr["commentid"]);
			mry_newscommentDetails.newsid=System.Convert.ToInt32(dr["newsid"]);
			mry_newscommentDetails.bbsuid=System.Convert.ToInt32(dr["bbsuid"]);
			mry_newscommentDetails.postname=System.Convert.ToString(dr["postname"]);
			mry_newscommentDetails.content=System.Convert.ToString(dr["content"]);
			mry_newscommentDetails.postdate=System.Convert.ToDateTime(dr["postdate"]);
			mry_newscommentDetails.ip=System.Convert.ToString(dr["ip"]);
			return mry_newscommentDetails;
		}
		#region 分页
		/// <summary>获取 信息评论数据表 分页数据表(返回列:commentid,newsid,bbsuid,postname,content,postdate,ip)</summary>
		/// <param name="PageIndex">页码(是PageIndex,不是CurrentPageIndex)</param>
		/// <param name="PageSize">页大小</param>
		/// <param name="RecordCount">总记录数</param>
		/// <param name="PageCount">页总数</param>
		/// <param name="qpc">条件构造器</param>
		/// <returns>信息评论数据表 数据表</returns>
		public System.Data.DataTable GetDataSource(int PageIndex,int PageSize,ref int RecordCount,ref int PageCount,Marry.DAL.QueryParamsCollection qpc)
		{
			// Passes the table, key column, an empty field argument, a newest-first sort and the
			// rendered filter to Page; the totals return through the ref arguments.
			return Page("mry_newscomment","commentid","","commentid desc",qpc.ToString(),PageIndex,PageSize,ref RecordCount,ref PageCount);
		}

		/// <summary>获取 信息评论数据表 分页数据表</summary>
		/// <param name="PageIndex">页码(是PageIndex,不是CurrentPageIndex)</param>
		/// <param name="PageSize">页大小</param>
		/// <param name="fields">返回的列,如:userid,name</param>
		/// <param name="RecordCount">总记录数</param>
		/// <param name="PageCount">页总数</param>
		/// <param name="qpc">条件构造器</param>
		/// <returns>信息评论数据表 数据表</returns>
		public System.Data.DataTable GetDataSource(int PageIndex,int PageSize,string fields,ref int RecordCount,ref int PageCount,Marry.DAL.QueryParamsCollection qpc)
		{
			// As above, but with the caller's column list.
			return Page("mry_newscomment","commentid",fields,"commentid desc",qpc.ToString(),PageIndex,PageSize,ref RecordCount,ref PageCount);
		}

		/// <summary>返回一页的源(PagedDataSource)</summary>
		/// <param name="CurrentPageIndex">当前页</param>
		/// <param name="PageSize">页大小</param>
		/// <returns>分页的数据源(PagedDataSource)</returns>
		public System.Web.UI.WebControls.PagedDataSource GetDataSource(int CurrentPageIndex,int PageSize)
		{
			System.Web.UI.WebControls.PagedDataSource dataSource = new System.Web.UI.WebControls.PagedDataSource();
			// Loads every comment and pages in memory with a zero-based CurrentPageIndex. There is
			// no ORDER BY here.
			dataSource.DataSource = SelectTable("SELECT * FROM [mry_newscomment] ").DefaultView;
			dataSource.AllowPaging = true;
			dataSource.CurrentPageIndex = CurrentPageIndex;
			dataSource.PageSize = PageSize;
			return dataSource;
		}

		/// <summary>返回一页的源(PagedDataSource)</summary>
		/// <param name="CurrentPageIndex">当前页</param>
		/// <param name="PageSize">页大小</param>
		/// <param name="qpc">条件构造器</param>
		/// <returns>分页的数据源(PagedDataSource)</returns>
		public System.Web.UI.WebControls.PagedDataSource GetDataSource(int CurrentPageIndex,int PageSize,Marry.DAL.QueryParamsCollection qpc)
		{
			System.Web.UI.WebControls.PagedDataSource dataSource = new System.Web.UI.WebControls.PagedDataSource();
			// qpc text follows the table name directly and must carry its own WHERE keyword.
			dataSource.DataSource = SelectTable("SELECT * FROM [mry_newscomment] " + qpc.ToString()).DefaultView;
			dataSource.AllowPaging = true;
			dataSource.CurrentPageIndex = CurrentPageIndex;
			dataSource.PageSize = PageSize;
			return dataSource;
		}
		#endregion
		#region 普通获取源方法
		/// <summary>获取所有 信息评论数据表 的数据,按主键倒叙排列的数据源</summary>
		/// <returns>信息评论数据表 数据表</returns>
		public System.Data.DataTable GetDataSource()
		{
			// Every comment, newest key first.
			return SelectTable("SELECT * FROM [mry_newscomment] ORDER BY commentid DESC");
		}
		/// <summary>获取所有 信息评论数据表 的数据,按主键倒叙排列的数据源</summary>
		/// <param name="qpc">查询条件构造器</param>
		/// <returns>信息评论数据表 数据表</returns>
		public System.Data.DataTable GetDataSource(Marry.DAL.QueryParamsCollection qpc)
		{
			// The condition is placed before the fixed ORDER BY, so it must not add its own
			// sorting.
			return SelectTable("SELECT * FROM [mry_newscomment] " + qpc.ToString() + " ORDER BY commentid DESC");
		}
		/// <summary>获取所有 信息评论数据表 的数据,按主键倒叙排列的实体数组</summary>
		/// <returns>信息评论数据表 实体数组</returns>
		public Marry.DAL.Details.Mry_newscommentDetails[] GetDataSourceORM()
		{
			// Empty result gives an empty array; each row becomes a details object through its
			// DataRow constructor.
			System.Data.DataTable dt=SelectTable("SELECT * FROM [mry_newscomment] ORDER BY commentid DESC");
			Marry.DAL.Details.Mry_newscommentDetails[] mry_newscommentDetailsArr = new Marry.DAL.Details.Mry_newscommentDetails[dt.Rows.Count];
			for(int i=0;i<dt.Rows.Count;i++)
				mry_newscommentDetailsArr[i]=new Marry.DAL.Details.Mry_newscommentDetails(dt.Rows[i]);
			return mry_newscommentDetailsArr;
		}
		/// <summary>获取所有 信息评论数据表 的数据,按主键倒叙排列的实体数组</summary>
		/// <param name="qpc">查询条件构造器</param>
		/// <returns>信息评论数据表 实体数组</returns>
		public Marry.DAL.Details.Mry_newscommentDetails[] GetDataSourceORM(Marry.DAL.QueryParamsCollection qpc)
		{
			// Filtered array variant with the same descending order.
			System.Data.DataTable dt=SelectTable("SELECT * FROM [mry_newscomment] " + qpc.ToString() + " ORDER BY commentid DESC");
			Marry.DAL.Details.Mry_newscommentDetails[] mry_newscommentDetailsArr = new Marry.DAL.Details.Mry_newscommentDetails[dt.Rows.Count];
			for(int i=0;i<dt.Rows.Count;i++)
				mry_newscommentDetailsArr[i]=new Marry.DAL.Details.Mry_newscommentDetails(dt.Rows[i]);
			return mry_newscommentDetailsArr;
		}
		/// <summary>获取所有 信息评论数据表 的数据,按主键倒叙排列的实体列表</summary>
		/// <returns>信息评论数据表 实体列表</returns>
		public System.Collections.Generic.List<Marry.DAL.Details.Mry_newscommentDetails> GetDataSourceLST()
		{
			// List counterpart of GetDataSourceORM, same rows and order.
			System.Data.DataTable dt=SelectTable("SELECT * FROM [mry_newscomment] ORDER BY commentid DESC");
			System.Collections.Generic.List<Marry.DAL.Details.Mry_newscommentDetails> mry_newscommentDetailsLst = new System.Collections.Generic.List<Marry.DAL.Details.Mry_newscommentDetails>();
			for(int i=0;i<dt.Rows.Count;i++)
				mry_newscommentDetailsLst.Add(new Marry.DAL.Details.Mry_newscommentDetails(dt.Rows[i]));
			return mry_newscommentDetailsLst;
		}
		/// <summary>获取所有 信息评论数据表 的数据,按主键倒叙排列的实体列表</summary>
		/// <param name="qpc">查询条件构造器</param>
		/// <returns>信息评论数据表 实体列表</returns>
		public System.Collections.Generic.List<Marry.DAL.Details.Mry_newscommentDetails> GetDataSourceLST(Marry.DAL.QueryParamsCollection qpc)
		{
			// Filtered list variant.
			System.Data.DataTable dt=SelectTable("SELECT * FROM [mry_newscomment] " + qpc.ToString() + " ORDER BY commentid DESC");
			System.Collections.Generic.List<Marry.DAL.Details.Mry_newscommentDetails> mry_newscommentDetailsLst = new System.Collections.Generic.List<Marry.DAL.Details.Mry_newscommentDetails>();
			for(int i=0;i<dt.Rows.Count;i++)
				mry_newscommentDetailsLst.Add(new Marry.DAL.Details.Mry_newscommentDetails(dt.Rows[i]));
			return mry_newscommentDetailsLst;
		}
		#endregion
		/// <summary>SQL的更新语句</summary>
		/// <param name="spc">SQL字段和数值集合构造器</param>
		/// <param name="qpc">查询条件构造器</param>
		public void Update(Marry.DAL.SetParamsCollection spc,Marry.DAL.QueryParamsCollection qpc)
		{
			// Concatenates the table with spc and qpc output and no separator. Both texts must
			// bring their own keywords and spacing.
			System.Data.SqlClient.SqlCommand Command=BuildCommand("UPDATE [mry_newscomment] " + spc.ToString() + qpc.ToString());
			Command.ExecuteNonQuery();
		}
		
		/// <summary>SQL的更新语句，更新所有记录</summary>
		/// <param name="spc">SQL字段和数值集合构造器</param>
		public void Update(Marry.DAL.SetParamsCollection spc)
		{
			// A fresh, empty condition collection supplies the filter.
			Update(spc,new Marry.DAL.QueryParamsCollection());
		}
		
		/// <summary>SQL的删除语句</summary>
		/// <param name="pqc">条件构造器</param>
		public void Delete(Marry.DAL.QueryParamsCollection pqc)
		{
			// The statement text comes entirely from pqc after the table name; the affected count
			// is discarded.
			System.Data.SqlClient.SqlCommand Command=BuildCommand("DELETE FROM [mry_newscomment] " + pqc.ToString());
			Command.ExecuteNonQuery();
		}
		
		/// <summary>SQL的删除语句，删除所有记录</summary>
		public void Delete()
		{
			// Passes a newly built, empty condition collection.
			Delete(new Marry.DAL.QueryParamsCollection());
		}
		
		/// <summary>SQL的删除语句</summary>
		/// <param name="splitedIDs">用逗号分割的id列</param>
		public void DeleteSplitedIDs(string splitedIDs)
		{
			System.Collections.Generic.List<string> ids = new System.Collections.Generic.List<string>();
			// A null input counts as empty text. Parts that do not parse as int after trimming are
			// dropped, so "3,,abc, 4" deletes comments 3 and 4.
			foreach(string part in (splitedIDs ?? "").Split(','))
			{
				int id;
				if(int.TryParse(part.Trim(), out id))
					ids.Add(id.ToString());
			}
			// Nothing parsed means no statement is run.
			if(ids.Count == 0)
				return;
			// The IN list is built only from re-rendered ints, joined by commas.
			System.Data.SqlClient.SqlCommand Command=BuildCommand("DELETE FROM [mry_newscomment] WHERE commentid in (" + string.Join(",", ids.ToArray()) + ")");
			Command.ExecuteNonQuery();
		}
	}
}
