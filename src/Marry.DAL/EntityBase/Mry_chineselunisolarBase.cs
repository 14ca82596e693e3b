using System;
using System.Data;
using Marry.DAL.Base;
using System.Collections.Generic;
using Marry.DAL.Details;

namespace Marry.DAL.EntityBase
{
    /// <summary>农历数据表实体基类(只读)</summary>
    public class Mry_chineselunisolarBase : DbObject
    {
        public Mry_chineselunisolarBase()
        {
        }

        public List<Mry_chineselunisolarDetails> GetDataSourceLST(QueryParamsCollection qpc)
        {
            DataTable dt = this.SelectTable("SELECT * FROM [mry_chineselunisolar] " + qpc.ToString() + " ORDER BY cldate DESC");
            List<Mry_chineselunisolarDetails> mry_chineselunisolarDetail = new List<Mry_chineselunisolarDetails>();
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                mry_chineselunisolarDetail.Add(new Mry_chineselunisolarDetails(dt.Rows[i]));
            }
            return mry_chineselunisolarDetail;
        }
    }
}
