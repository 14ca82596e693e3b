using System;
using System.Data;

using Marry.DAL.Details.Base;

namespace Marry.DAL.Details
{
    /// <summary>
    /// Mry_personalbumDetails Summary description
    /// </summary>
    [System.Serializable]
    public class Mry_personalbumDetails:Mry_personalbumDetailsBase, IAlbumDetails
    {
        #region    Constuctors
        public Mry_personalbumDetails() { }
        /// <summary>
        /// Both copy constructors forward to the base copy constructor. This one is chosen when the
        /// source is already a Mry_personalbumDetails.
        /// </summary>
        public Mry_personalbumDetails(Mry_personalbumDetails  SrcObject):base(SrcObject)
        {
        }
        public Mry_personalbumDetails(Mry_personalbumDetailsBase SrcObject):base(SrcObject)
        {
        }
        /// <summary>
        /// Initializes a new instance of the <see cref="Mry_personalbumDetails"/> class.
        /// </summary>
        /// <param name="dataRow">The data row.</param>
        public Mry_personalbumDetails(DataRow dataRow):base(dataRow) { }
        #endregion
    }
}
