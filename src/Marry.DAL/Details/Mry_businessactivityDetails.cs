/*
 * Concrete details type for the mry_businessactivity table that adds no fields or methods and only
 * forwards four constructors to Mry_businessactivityDetailsBase. For copying, a source whose
 * static type is Mry_businessactivityDetails binds to the first copy constructor and any other
 * base-typed source binds to the second; both pass the object unchanged to the same base
 * constructor.
 */
using System;
using Marry.DAL.Details.Base;
using System.Data;


namespace Marry.DAL.Details
{
    /// <summary>
    /// 表，字段[mry_businessactivity]相关的数据存取,mry_businessactivity详细信息
    /// </summary>
    [Serializable]
    public class Mry_businessactivityDetails : Mry_businessactivityDetailsBase
    {
        #region 构造函数

        public Mry_businessactivityDetails()
            : base()
        {
        }
        /// <summary>
        /// 复制另一个实例的Mry_businessactivityDetails类(深拷贝)
        /// </summary>
        /// <param name="SrcObject">被复制的内容</param>
        public Mry_businessactivityDetails(Mry_businessactivityDetails SrcObject)
            : base(SrcObject)
        {
        }
        /// <summary>
        /// 复制另一个实例的Mry_businessactivityDetails类(深拷贝)
        /// </summary>
        /// <param name="SrcObject">被复制的内容</param>
        public Mry_businessactivityDetails(Mry_businessactivityDetailsBase SrcObject)
            : base(SrcObject)
        {
        }
        /// <summary>
        ///  将DataRow类型数据转换为Mry_businessactivityDetails
        /// </summary>
        /// <param name="dataRow">被复制的内容</param>
        public Mry_businessactivityDetails(DataRow dataRow)
            : base(dataRow)
        {
        }
        #endregion
    }
}
