/*
 * Sends apply, download, self-update and dependency results through a Newtonsoft.Json round trip
 * and checks which values come back, including an undefined code and an exact JSON key name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Torritix.LORVENIA.UA.Bradbury.API.Enums;
using Torritix.LORVENIA.UA.Bradbury.API.Models;
using Torritix.LORVENIA.UA.Bradbury.APIs.Enums;
using Xunit;

namespace Torritix.LORVENIA.UA.Bradbury.API.Tests
{
    public class ResultSerializationTests
    {
        /// <summary>
        /// Serializes to a JSON string and reads it straight back with default settings, so each
        /// test sees only what survives the text form.
        /// </summary>
        private static T RoundTrip<T>(T value)
        {
            return JsonConvert.DeserializeObject<T>(JsonConvert.SerializeObject(value));
        }

        [Fact]
        public void ApplyResultGoesThroughJson()
        {
            var scan = ExtendedApplicableUpdatesData.CreateEmptyExtendedApplicableUpdatesData();
            // Return code 4 sits in the nested scan's bag and must come back as
            // SYSTEM_NOT_SUPPORTED_BY_AVAILABLE_CATALOG.
            scan.ExtendedResults["SCAN_RETURN_CODE"] = 4;
            // The third item casts 7, which is no member of ExtensibleApplyResultCode, to show how
            // an out-of-range code survives.
            var items = new List<ExtensibleUpdateComponentApplyResult>
            {
                new ExtensibleUpdateComponentApplyResult(ExtensibleApplyResultCode.Succeeded, new TorritixUpdatePackageInfo()),
                new ExtensibleUpdateComponentApplyResult(ExtensibleApplyResultCode.Failed, new TorritixUpdatePackageInfo()),
                new ExtensibleUpdateComponentApplyResult((ExtensibleApplyResultCode)7, new TorritixUpdatePackageInfo()),
            };

            var back = RoundTrip(new ExtendedUpdatesApplyResult(items, scan, true));

            Assert.True(back.IsRebootRequired);
            Assert.Equal(ExtendedApplicableUpdatesData.ScanReturnCodes.SYSTEM_NOT_SUPPORTED_BY_AVAILABLE_CATALOG, back.ValidationScanResult.GetReturnCode());
            // After the round trip the undefined 7 reads as UnknownCode, while Succeeded and
            // Failed keep their values and list order.
            Assert.Equal(new[] { ExtensibleApplyResultCode.Succeeded, ExtensibleApplyResultCode.Failed, ExtensibleApplyResultCode.UnknownCode },
                back.UpdateComponentApplyResultList.Select(r => r.Code));
            // The raw number 7 is still written under ExtensibleCodeInt, so the first code is kept
            // even though Code reads as UnknownCode.
            Assert.Equal(7, (int)JObject.FromObject(back.UpdateComponentApplyResultList[2])["ExtensibleCodeInt"]);
        }

        [Fact]
        public void DownloadResultGoesThroughJson()
        {
            // Covers every DownloadResultCode member, so a member added later that does not
            // round-trip fails this test.
            var codes = Enum.GetValues<DownloadResultCode>();
            var result = new UpdatesDownloadResult(codes.Select(c => new UpdateComponentDownloadResult(c, new TorritixUpdatePackageInfo())).ToList());

            var back = RoundTrip(result);

            Assert.Equal(codes, back.UpdateComponentDownloadResultList.Select(r => r.Code));
            Assert.All(back.UpdateComponentDownloadResultList, r => Assert.NotNull(r.UpdateComponent));
        }

        [Fact]
        public void SelfUpdateNoticeIsWrittenUnderCompomentID()
        {
            var json = JsonConvert.SerializeObject(new SelfUpdateNotificationInfo("component-1", "2.1.0", "release-7"));

            // The JSON key is spelled CompomentID, exactly as the property is, and the
            // constructor's three arguments come back in order.
            Assert.Equal("component-1", (string)JObject.Parse(json)["CompomentID"]);
            var back = JsonConvert.DeserializeObject<SelfUpdateNotificationInfo>(json);
            Assert.Equal(("component-1", "2.1.0", "release-7"), (back.CompomentID, back.AppVersion, back.ReleaseID));
        }

        [Fact]
        public void UpdateDependencyGoesThroughJson()
        {
            var requires = new List<Guid> { Guid.NewGuid() };
            var requiredBy = new List<Guid> { Guid.NewGuid(), Guid.NewGuid() };
            var roots = new List<Guid> { Guid.NewGuid() };

            var back = RoundTrip(new UpdateDependency(requires, requiredBy, roots));

            Assert.Equal(requires, back.Requires);
            Assert.Equal(requiredBy, back.RequiredBy);
            Assert.Equal(roots, back.Roots);
        }
    }
}
