namespace Torritix.LORVENIA.UA.Bradbury.API.Enums
{
    /// <summary>
    /// Only Succeeded is 0, so an unset field or default(DownloadResultCode) reads as Succeeded,
    /// not Pending. Downloading (1) sits among the failure codes, so "greater than Succeeded" does
    /// not mean failed.
    /// </summary>
    public enum DownloadResultCode
    {
        /// <summary>
        /// Negative so that it stays apart from the completed and failure codes, which start at 0.
        /// </summary>
        Pending = -1,

        /// <summary>
        /// Indicates whether download was successful or not.
        /// </summary>
        Succeeded = 0,

        /// <summary>
        /// Indicates whether download is in progress.
        /// </summary>
        Downloading = 1,

        /// <summary>
        /// Indicates whether the download was successful or not.
        /// </summary>
        Failed = 2,

        /// <summary>
        /// Indicates whether the specified file was not found.
        /// </summary>
        FileNotFound = 3,

        /// <summary>
        /// Indicates whether the signature validation has failed.
        /// </summary>
        InvalidDigitalSignature = 4,

        /// <summary>
        /// Indicates whether the specified checksum is valid or not.
        /// </summary>
        InvalidChecksum = 5,

        /// <summary>
        /// Indicates whether the conference call is in progress or not.
        /// </summary>
        ConferenceCallInProgress = 6,

        /// <summary>
        /// Indicates whether the windows update is in progress or not.
        /// </summary>
        WindowsUpdateInProgress = 7,

        /// <summary>
        /// Indicates whether the file size is invalid or not.
        /// </summary>
        InvalidFileSize = 8,

        /// <summary>
        /// Indicates whether the BIOS password required or not.
        /// </summary>
        BIOSPasswordRequired = 9,
    }
}
