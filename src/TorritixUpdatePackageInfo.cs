namespace Torritix.LORVENIA.UA.Bradbury.API.Models
{
    /// <summary>
    /// One update package of a scan, download or apply result.
    /// </summary>
    public class TorritixUpdatePackageInfo
    {
    }
}
