/*
 * Reads and writes rows of mry_picturephoto through the connection and helpers inherited from
 * DbObject. Add, Delete, Update and GetDetails use parameterized SQL around the picid key. The
 * other reads and bulk changes append the text of query and set collections to fixed SQL. Reads
 * return a DataTable, an in-memory PagedDataSource, or an array or List of Mry_picturephotoDetails
 * built row by row. clicks is only written as the caller supplies it, never incremented here.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.Web.UI.WebControls;
using Marry.DAL.Base;
using Marry.DAL.Details;

namespace Marry.DAL.EntityBase
{
	/// <summary>
	/// 图片美图，对应数据表为 mry_picturephoto 的操作类，表结构如下
	///
	/// 字段名	类型	约束/必填	缺省	备注
	/// picid	int	primary key	自动编号	图片ID
	/// albumid	int		0	图片专辑ID
	/// picname	nvarchar(50)		无	图片名
	/// clicks	int		0	浏览次数
	/// picurl	nvarchar(100)		无	图片存放路径
	/// </summary>
	public class Mry_picturephotoBase : DbObject
	{
		public Mry_picturephotoBase() {}

		public Mry_picturephotoBase(string ConnString) : base(ConnString) {}
		public Mry_picturephotoBase(SqlConnection Connection) : base(Connection) {}
		//添加
		public Int64 Add(Mry_picturephotoDetails mry_picturephotoDetails)
		{
			Int64 new_ID = 0;

			//参数赋值
			SqlParameter[] arParms = new SqlParameter[] 
			{
				new SqlParameter("albumid", SqlDbType.Int),
				new SqlParameter("picname", SqlDbType.NVarChar),
				new SqlParameter("clicks", SqlDbType.Int),
				new SqlParameter("picurl", SqlDbType.NVarChar)
			};
			// picid is not sent because the table assigns it; the order matches the insert's
			// column list.
			arParms[0].Value = mry_picturephotoDetails.albumid;
			arParms[1].Value = mry_picturephotoDetails.picname;
			arParms[2].Value = mry_picturephotoDetails.clicks;
			arParms[3].Value = mry_picturephotoDetails.picurl;

			//执行添加
			SqlCommand Cmd = BuildCommand("insert into [Mry_picturephoto] ([albumid],[picname],[clicks],[picurl]) values (@albumid,@picname,@clicks,@picurl)", arParms);
			// Must execute before the identity query so that @@Identity refers to this insert.
			Cmd.ExecuteNonQuery(); //执行insert语句

			//创建新命令获得自动编号
			Cmd = BuildCommand("Select @@Identity"); //注意大写I
			// @@Identity is numeric, hence Convert.ToInt64; the value is the new row's picid.
			new_ID = Convert.ToInt64(Cmd.ExecuteScalar()); //得到新添加记录的picid

			return new_ID;
		}

		//删除
		public Int32 Delete(Int32 picid)
		{
			SqlParameter[] arParms = new SqlParameter[] 
			{
				new SqlParameter("picid", SqlDbType.Int)
			};
			arParms[0].Value = picid;

			SqlCommand Cmd = BuildCommand("Delete From [mry_picturephoto] where [picid]=@picid", arParms);
			// Returns 1 when a picture with that key was removed, 0 otherwise.
			return Cmd.ExecuteNonQuery();
		}

		////更新
		public Int32 Update(Mry_picturephotoDetails mry_picturephotoDetails)
		{
			SqlParameter[] arParms = new SqlParameter[] 
			{
				new SqlParameter("albumid", SqlDbType.Int),
				new SqlParameter("picname", SqlDbType.NVarChar),
				new SqlParameter("clicks", SqlDbType.Int),
				new SqlParameter("picurl", SqlDbType.NVarChar),
				new SqlParameter("picid", SqlDbType.Int)
			};
			// All four columns are overwritten from the details object; picid at index 4 is used
			// only in the WHERE clause.
			arParms[0].Value = mry_picturephotoDetails.albumid;
			arParms[1].Value = mry_picturephotoDetails.picname;
			arParms[2].Value = mry_picturephotoDetails.clicks;
			arParms[3].Value = mry_picturephotoDetails.picurl;
			arParms[4].Value = mry_picturephotoDetails.picid;

			SqlCommand Cmd = BuildCommand("Update [mry_picturephoto] set [albumid]=@albumid,[picname]=@picname,[clicks]=@clicks,[picurl]=@picurl where [picid]=@picid", arParms);
			return Cmd.ExecuteNonQuery();
		}

		public Mry_picturephotoDetails GetDetails(int picid)
		{
			Mry_picturephotoDetails mry_picturephotoDetails = new Mry_picturephotoDetails();
			DataTable dt = new DataTable();
			// Fill on the adapter opens a closed Conn and closes it again afterwards.
			SqlDataAdapter Adapter = new SqlDataAdapter("Select * from [mry_picturephoto] where [picid]=@picid", Conn);
			Adapter.SelectCommand.Parameters.Add(new SqlParameter("picid", picid));
			Adapter.Fill(dt);
			// No matching picid gives null instead of an empty object.
			if (dt.Rows.Count == 0)
				return null;

			DataRow row = dt.Rows[0];
			// A NULL in albumid or clicks makes Convert.ToInt32 throw; NULL names or paths become
			// empty strings.
			mry_picturephotoDetails.picid = Convert.ToInt32(row["picid"]); //图片ID
			mry_picturephotoDetails.albumid = Convert.ToInt32(row["albumid"]); //图片专辑ID
			mry_picturephotoDetails.picname = Convert.ToString(row["picname"]); //图片名
			mry_picturephotoDetails.clicks = Convert.ToInt32(row["clicks"]); //浏览次数
			mry_picturephotoDetails.picurl = Convert.ToString(row["picurl"]); //图片存放路径

			return mry_picturephotoDetails;
		}

		public DataTable GetDataSource(int PageIndex, int PageSize, ref int RecordCount, ref int PageCount, QueryParamsCollection qpc)
		{
			// The order is fixed to picid desc, and the totals come back through the ref
			// parameters.
			return Page("mry_picturephoto", "picid", "", "picid desc", qpc.ToString(), PageIndex, PageSize, ref RecordCount, ref PageCount);
		}
		public DataTable GetDataSource(int PageIndex, int PageSize, string fields, ref int RecordCount, ref int PageCount, QueryParamsCollection qpc)
		{
			return Page("mry_picturephoto", "picid", fields, "picid desc", qpc.ToString(), PageIndex, PageSize, ref RecordCount, ref PageCount);
		}
		public PagedDataSource GetDataSource(int CurrentPageIndex, int PageSize)
		{
			PagedDataSource ps = new PagedDataSource();
			// The whole table is read into memory, and PagedDataSource shows only the requested
			// zero-based page, e.g. index 0 with size 12 shows rows 0 to 11.
			ps.DataSource = SelectTable("SELECT * FROM [mry_picturephoto] ").DefaultView;
			ps.AllowPaging = true;
			ps.CurrentPageIndex = CurrentPageIndex;
			ps.PageSize = PageSize;
			return ps;
		}
		public PagedDataSource GetDataSource(int CurrentPageIndex, int PageSize, QueryParamsCollection qpc)
		{
			PagedDataSource ps = new PagedDataSource();
			// qpc's text must be empty or a clause that can follow the table name.
			ps.DataSource = SelectTable("SELECT * FROM [mry_picturephoto] " + qpc.ToString()).DefaultView;
			ps.AllowPaging = true;
			ps.CurrentPageIndex = CurrentPageIndex;
			ps.PageSize = PageSize;
			return ps;
		}

		//DataTable版本
		public DataTable GetDataSource()
		{
			return SelectTable("SELECT * FROM [mry_picturephoto] ORDER BY picid DESC");
		}
		public DataTable GetDataSource(QueryParamsCollection qpc)
		{
			// The ORDER BY is appended after qpc, so qpc must not add its own ordering.
			return SelectTable("SELECT * FROM [mry_picturephoto] " + qpc.ToString() + " ORDER BY picid DESC");
		}

		//DetailsArray版本
		public Mry_picturephotoDetails[] GetDataSourceORM()
		{
			DataTable dt = SelectTable("SELECT * FROM [mry_picturephoto] ORDER BY picid DESC");
			// The array is sized from the row count, so an empty result gives an empty array.
			Mry_picturephotoDetails[] details = new Mry_picturephotoDetails[dt.Rows.Count];
			for (int i = 0; i < dt.Rows.Count; i++)
			{
				details[i] = new Mry_picturephotoDetails(dt.Rows[i]);
			}
			return details;
		}
		public Mry_picturephotoDetails[] GetDataSourceORM(QueryParamsCollection qpc)
		{
			DataTable dt = SelectTable("SELECT * FROM [mry_picturephoto] " + qpc.ToString() + " ORDER BY picid DESC");
			Mry_picturephotoDetails[] details = new Mry_picturephotoDetails[dt.Rows.Count];
			for (int i = 0; i < dt.Rows.Count; i++)
			{
				details[i] = new Mry_picturephotoDetails(dt.Rows[i]);
			}
			return details;
		}

		//DetailsList版本
		public List<Mry_picturephotoDetails> GetDataSourceLST()
		{
			DataTable dt = SelectTable("SELECT * FROM [mry_picturephoto] ORDER BY picid DESC");
			List<Mry_picturephotoDetails> lst = new List<Mry_picturephotoDetails>();
			for (int i = 0; i < dt.Rows.Count; i++)
			{
				lst.Add(new Mry_picturephotoDetails(dt.Rows[i]));
			}
			return lst;
		}
		public List<Mry_picturephotoDetails> GetDataSourceLST(QueryParamsCollection qpc)
		{
			DataTable dt = SelectTable("SELECT * FROM [mry_picturephoto] " + qpc.ToString() + " ORDER BY picid DESC");
			List<Mry_picturephotoDetails> lst = new List<Mry_picturephotoDetails>();
			for (int i = 0; i < dt.Rows.Count; i++)
			{
				lst.Add(new Mry_picturephotoDetails(dt.Rows[i]));
			}
			return lst;
		}

		public void Update(SetParamsCollection spc, QueryParamsCollection qpc)
		{
			// spc and qpc text are concatenated without a separator, and the affected-row count is
			// not returned.
			SqlCommand Cmd = BuildCommand("UPDATE [mry_picturephoto] " + spc.ToString() + qpc.ToString());
			Cmd.ExecuteNonQuery();
		}

		public void Update(SetParamsCollection spc)
		{
			// A fresh QueryParamsCollection supplies the filter, so it is whatever that type
			// renders when empty.
			this.Update(spc, new QueryParamsCollection());
		}

		public void Delete(QueryParamsCollection pqc)
		{
			SqlCommand Cmd = BuildCommand("DELETE FROM [mry_picturephoto] " + pqc.ToString());
			Cmd.ExecuteNonQuery();
		}

		public void Delete()
		{
			this.Delete(new QueryParamsCollection());
		}

		public void DeleteSplitedIDs(String splitedIDs)
		{
			List<string> ids = new List<string>();
			// Null input is treated as an empty string; only pieces that parse as Int32 after
			// trimming are kept, rewritten from the parsed number.
			foreach (string part in (splitedIDs ?? "").Split(','))
			{
				int id;
				if (Int32.TryParse(part.Trim(), out id))
					ids.Add(id.ToString());
			}
			// Returning early avoids sending an empty IN () list when nothing parsed.
			if (ids.Count == 0)
				return;

			// For "4, 9" this runs DELETE FROM [mry_picturephoto] WHERE picid in (4,9).
			SqlCommand Cmd = BuildCommand("DELETE FROM [mry_picturephoto] WHERE picid in (" + String.Join(",", ids.ToArray()) + ")");
			Cmd.ExecuteNonQuery();
		}

	}
}
