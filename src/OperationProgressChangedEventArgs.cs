/*
 * Bundles one progress report for a client request. It holds stage and overall completion, the
 * operation the report belongs to, cancellation state, error details and download counters, plus
 * any attached scan, download or apply result. ToString flattens all of this into one
 * semicolon-separated line and prints an empty value for any missing nested object.
 */
namespace Torritix.LORVENIA.UA.Bradbury.API.Models
{
    public class OperationProgressChangedEventArgs
    {
        public string ClientRequestID { get; set; }
        public bool IsFinalResponse { get; set; }
        public string Stage { get; set; }
        public float StageCompletion { get; set; }
        public float ProgressCompletion { get; set; }
        public OperationInfo OperationInfo { get; set; }
        public bool IsCancellationRequested { get; set; }
        public bool IsCancelled { get; set; }
        public ErrorInfo ErrorInfo { get; set; }
        public DriverInstallationInfo DriverInstallationInfo { get; set; }
        public ExtendedApplicableUpdatesData ExtendedApplicableUpdatesData { get; set; }

        public UpdatesDownloadResult UpdatesDownloadResult { get; set; }

        public ExtendedUpdatesApplyResult ExtendedUpdatesApplyResult { get; set; }

        public override string ToString()
        {
            // The division runs only when a total above zero is known. If DriverInstallationInfo
            // is missing, the lifted comparison is false and fraction is 0. The float cast makes
            // the division fractional, so 250 of 1000 bytes gives 0.25.
            var fraction = this.DriverInstallationInfo?.TotalBytesToDownload > 0 ?
                (float)this.DriverInstallationInfo.BytesDownloaded / this.DriverInstallationInfo.TotalBytesToDownload : 0;

            // The null-conditional reads print nothing for absent nested objects instead of
            // throwing.
            return $"ClientRequestID: {ClientRequestID}; IsFinalResponse: {IsFinalResponse}; Stage: {Stage}; StageCompletion: {StageCompletion}; " +
                $"ProgressCompletion: {ProgressCompletion}; OperationName: {OperationInfo?.OperationName}; OperationCategory: {OperationInfo?.OperationCategory}; " +
                $"OperationOwner: {OperationInfo?.Owner}; OperationId: {OperationInfo?.OperationId}; IsCancellationRequested: {IsCancellationRequested}; IsCancelled: {IsCancelled}; " +
                $"ErrorCode: {ErrorInfo?.Code}; ErrorMessage: {ErrorInfo?.Message}; ErrorRecoverable: {ErrorInfo?.IsRecoverable}; " +
                $"BytesDownloaded: {DriverInstallationInfo?.BytesDownloaded}; CurrentItem: {DriverInstallationInfo?.CurrentItem}; " +
                $"ProgressItemId: {DriverInstallationInfo?.ProgressItemId}; ProgressItemName:{DriverInstallationInfo?.ProgressItemName}; ProgressSequence: {DriverInstallationInfo?.ProgressSequence}; " +
                $"TotalBytesToDownload: {DriverInstallationInfo?.TotalBytesToDownload}; TotalItems: {DriverInstallationInfo?.TotalItems}; ItemCompletion: {fraction}";
        }
    }
}
