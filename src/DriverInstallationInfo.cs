namespace Torritix.LORVENIA.UA.Bradbury.API.Models
{
    /// <summary>
    /// Download and install progress of the items in a progress report. ToString divides
    /// BytesDownloaded by TotalBytesToDownload when the latter is above 0.
    /// </summary>
    public class DriverInstallationInfo
    {
        public long BytesDownloaded { get; set; }
        public long TotalBytesToDownload { get; set; }
        public int CurrentItem { get; set; }
        public int TotalItems { get; set; }
        public string ProgressItemId { get; set; }
        public string ProgressItemName { get; set; }
        public int ProgressSequence { get; set; }
    }
}
