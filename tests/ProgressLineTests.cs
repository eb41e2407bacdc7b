/*
 * Checks the text that OperationProgressChangedEventArgs.ToString builds from its stage,
 * operation, error and driver installation parts, and the ItemCompletion ratio that ends it.
 */
using Torritix.LORVENIA.UA.Bradbury.API.Models;
using Torritix.LORVENIA.UA.Bradbury.APIs.Enums;
using Xunit;

namespace Torritix.LORVENIA.UA.Bradbury.API.Tests
{
    public class ProgressLineTests
    {
        [Fact]
        public void ProgressLineCarriesEveryPart()
        {
            var line = new OperationProgressChangedEventArgs
            {
                Stage = "Downloading",
                OperationInfo = new OperationInfo { OperationName = "Update", OperationCategory = OperationCategory.Download, OperationId = "op-1" },
                ErrorInfo = new ErrorInfo { Code = 5, Message = "slow network", IsRecoverable = true },
                DriverInstallationInfo = new DriverInstallationInfo { BytesDownloaded = 250, TotalBytesToDownload = 1000, CurrentItem = 1, TotalItems = 3, ProgressItemName = "BIOS" },
            }.ToString();

            // Each Contains pins one exact segment, spacing included, so reordering or respacing
            // fields inside a segment fails the test; ProgressItemName is expected with no space
            // after its colon.
            Assert.Contains("Stage: Downloading;", line);
            Assert.Contains("OperationName: Update; OperationCategory: Download;", line);
            Assert.Contains("OperationId: op-1;", line);
            Assert.Contains("ErrorCode: 5; ErrorMessage: slow network; ErrorRecoverable: True;", line);
            Assert.Contains("BytesDownloaded: 250; CurrentItem: 1;", line);
            Assert.Contains("ProgressItemName:BIOS;", line);
            Assert.Contains("TotalBytesToDownload: 1000; TotalItems: 3;", line);
            // ItemCompletion is BytesDownloaded divided by TotalBytesToDownload: 250 / 1000 gives
            // 0.25.
            Assert.EndsWith("ItemCompletion: 0.25", line);
        }

        [Fact]
        public void ProgressLineWithoutPartsOrBytesGivesZeroCompletion()
        {
            // With no DriverInstallationInfo at all, or with one whose TotalBytesToDownload is 0,
            // the line still ends in 0 rather than failing on a division.
            Assert.EndsWith("ItemCompletion: 0", new OperationProgressChangedEventArgs().ToString());
            var noTotal = new OperationProgressChangedEventArgs { DriverInstallationInfo = new DriverInstallationInfo() };
            Assert.EndsWith("ItemCompletion: 0", noTotal.ToString());
        }
    }
}
