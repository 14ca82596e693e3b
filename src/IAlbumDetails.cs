/// <summary>
/// IAlbumDetails 的摘要说明
/// </summary>
public interface IAlbumDetails
{
    string albumname { get; set; }
    int albumid { get; set; }
    string picurl { get; set; }
    /// <summary>
    /// Nothing in this interface ties photocount to an actual number of photos.
    /// </summary>
    int photocount { get; set; }
}
