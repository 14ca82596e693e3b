using System;
using System.Data;

namespace Marry.DAL.Details
{
    /// <summary>
    /// 表:Mry_businessquestionsDetails详细信息类
    /// </summary>		
    /// <remarks>
    ///	该类不是必需的，部分数据访问类通过该类进行传值
    /// </remarks>
	[Serializable]
    public class Mry_businessquestionsDetails : Marry.DAL.Details.Base.Mry_businessquestionsDetailsBase
    {
        #region 构造函数
        /// <summary>
        /// 无参构造函数
        /// </summary>
        public Mry_businessquestionsDetails()
            : base()
        { }

        /// <summary>
        /// 实体类对象构造
        /// </summary>
        public Mry_businessquestionsDetails(Mry_businessquestionsDetails SrcObject)
            : base(SrcObject)
        {
        }

        /// <summary>
        /// 实体类对象构造
        /// </summary>
        public Mry_businessquestionsDetails(Marry.DAL.Details.Base.Mry_businessquestionsDetailsBase SrcObject)
            : base(SrcObject)
        {
        }

        /// <summary>
        /// 数据行构造
        /// </summary>
        public Mry_businessquestionsDetails(System.Data.DataRow dataRow)
            : base(dataRow)
        {
        }
        #endregion
    }
}
