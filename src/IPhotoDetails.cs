/// <summary>
/// IPhotoDetails 的摘要说明
/// </summary>
public interface IPhotoDetails
{
    int photoid { get; set; }
    /// <summary>
    /// Shares the name albumid with IAlbumDetails; both are plain int properties.
    /// </summary>
    int albumid { get; set; }
    int browsecount { get; set; }
    string photourl { get; set; }
    string descr { get; set; }
}
