/*
 * Tests ExtendedApplicableUpdatesData, whose getters read typed values out of the ExtendedResults
 * bag by string keys such as SCAN_RETURN_CODE. It covers reading a full bag from JSON, filling one
 * in code, and the fallbacks when the bag, a key or a defined number is missing: OTHER_ERROR,
 * empty lists or false.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using Torritix.LORVENIA.UA.Bradbury.API.Models;
using Xunit;
using Aux = Torritix.LORVENIA.UA.Bradbury.API.Models.ExtendedApplicableUpdatesData.AuxiliaryScanCodes;
using Scan = Torritix.LORVENIA.UA.Bradbury.API.Models.ExtendedApplicableUpdatesData;

namespace Torritix.LORVENIA.UA.Bradbury.API.Tests
{
    public class ScanResultTests
    {
        [Fact]
        public void ReadsScanResultFromJson()
        {
            // The bag gets numbers from JSON here and as int or long values in later tests, so the
            // getters must accept each of these number types.
            var scan = JsonConvert.DeserializeObject<Scan>(@"{
                ""PdkUpdates"": [ {}, {}, {} ],
                ""ExtendedResults"": {
                    ""SCAN_RETURN_CODE"": 2,
                    ""SCAN_AUX_RETURN_FLAGS"": 1025,
                    ""SCAN_INVALID_CATALOG_LIST"": [ ""a.cab"", ""b.cab"" ],
                    ""SCAN_ERROR_MESSAGES"": [ ""no catalog"" ],
                    ""SCAN_UPTO_DATE_DELLUPDATEPACKAGEINFO"": [ ""BIOS 1.2"" ],
                    ""EXTENDED_AUXILIARY_SCAN_CODE"": [ 3, 9 ],
                    ""SCAN_IS_BKC_COMPLIANT"": true,
                    ""USED_CUSTOM_CATALOG"": true
                } }");

            Assert.Equal(Scan.ScanReturnCodes.NO_AVAILABLE_CATALOG, scan.GetReturnCode());
            // 1025 is 0x401 and splits into INDEX_CATALOG_FAILED_DOWNLOAD (0x001) and
            // NETWORK_ERROR (0x400), in ascending bit order here, as the clear test below
            // confirms.
            Assert.Equal(new[] { Aux.INDEX_CATALOG_FAILED_DOWNLOAD, Aux.NETWORK_ERROR }, scan.GetAllAuxiliaryFlags());
            // The test is true when any bit of the mask is set: NETWORK_ERROR matches even though
            // INDEX_CATALOG_ERROR in the same mask does not.
            Assert.True(scan.TestAnyAuxiliaryFlags(Aux.NETWORK_ERROR | Aux.INDEX_CATALOG_ERROR));
            Assert.False(scan.TestAnyAuxiliaryFlags(Aux.INDEX_CATALOG_ERROR));
            Assert.Equal(new[] { "a.cab", "b.cab" }, scan.GetFailedCatalogList());
            Assert.Equal(new[] { "no catalog" }, scan.GetDiagnosticMessageList());
            Assert.Equal(new[] { "BIOS 1.2" }, scan.GetUpToDateTorritixUpdatePackageInfoList());
            Assert.Equal(new[] { Scan.ExtendedAuxiliaryScanCodes.INVENTORY_XML_MISSING_SYSTEM_NODE, Scan.ExtendedAuxiliaryScanCodes.INVALID_INVENTORY_DATA_FOUND_EXCEPTION },
                scan.GetExtendedAuxiliaryScanCodes());
            Assert.True(scan.GetIsBKCCompliant());
            Assert.True(scan.GetcustomCatalogInfo());
            // The three empty JSON objects each become a TorritixUpdatePackageInfo, so only the
            // count is checked.
            Assert.Equal(3, scan.PdkUpdates.Count);
        }

        [Fact]
        public void BuildsAndChangesScanResultInCode()
        {
            var scan = Scan.CreateEmptyExtendedApplicableUpdatesData();
            var updates = new List<TorritixUpdatePackageInfo> { new TorritixUpdatePackageInfo() };
            scan.SetPdkUpdates(updates);
            scan.SetIsBKCCompliant(true);
            scan.IsCustomCatalogUsed(true);
            // Stored as an int; after NETWORK_ERROR is cleared the bag holds the uint 0x001, so
            // the clear writes back a uint.
            scan.ExtendedResults[Scan.SCAN_AUX_RETURN_FLAGS] = 0x00401;

            scan.ClearScanAuxiliaryFlags(Aux.NETWORK_ERROR);

            // SetPdkUpdates keeps the given list instance rather than a copy.
            Assert.Same(updates, scan.PdkUpdates);
            Assert.True(scan.GetIsBKCCompliant());
            Assert.True(scan.GetcustomCatalogInfo());
            Assert.Equal(0x00001u, scan.ExtendedResults[Scan.SCAN_AUX_RETURN_FLAGS]);
        }

        [Fact]
        public void ReturnCodeIsOtherErrorWithoutBagKeyOrDefinedNumber()
        {
            // OTHER_ERROR covers three cases: no bag from the plain constructor, an empty bag from
            // the factory, and the undefined number 42.
            Assert.Equal(Scan.ScanReturnCodes.OTHER_ERROR, new Scan().GetReturnCode());
            Assert.Equal(Scan.ScanReturnCodes.OTHER_ERROR, Scan.CreateEmptyExtendedApplicableUpdatesData().GetReturnCode());
            var undefined = Scan.CreateEmptyExtendedApplicableUpdatesData();
            undefined.ExtendedResults["SCAN_RETURN_CODE"] = 42L;
            Assert.Equal(Scan.ScanReturnCodes.OTHER_ERROR, undefined.GetReturnCode());
        }

        [Fact]
        public void AuxiliaryFlagsEdgeCases()
        {
            var zero = Scan.CreateEmptyExtendedApplicableUpdatesData();
            zero.ExtendedResults[Scan.SCAN_AUX_RETURN_FLAGS] = 0L;
            Assert.Empty(zero.GetAllAuxiliaryFlags());

            var set = Scan.CreateEmptyExtendedApplicableUpdatesData();
            set.ExtendedResults[Scan.SCAN_AUX_RETURN_FLAGS] = 0x00401L;
            // NO_ERROR as the mask reports false even though bits are set.
            Assert.False(set.TestAnyAuxiliaryFlags(Aux.NO_ERROR));

            var missing = Scan.CreateEmptyExtendedApplicableUpdatesData();
            Assert.False(missing.TestAnyAuxiliaryFlags(Aux.NETWORK_ERROR));
            // Clearing a flag whose key is absent leaves the bag empty instead of adding an entry.
            missing.ClearScanAuxiliaryFlags(Aux.NETWORK_ERROR);
            Assert.Empty(missing.ExtendedResults);
        }

        [Fact]
        public void GettersGiveEmptyListsAndFalseWithoutKeysOrBag()
        {
            // Both the bagless instance and the empty-bag one must give empty lists and false,
            // neither null nor an exception.
            foreach (var scan in new[] { new Scan(), Scan.CreateEmptyExtendedApplicableUpdatesData() })
            {
                Assert.Empty(scan.GetAllAuxiliaryFlags());
                Assert.Empty(scan.GetFailedCatalogList());
                Assert.Empty(scan.GetDiagnosticMessageList());
                Assert.Empty(scan.GetUpToDateTorritixUpdatePackageInfoList());
                Assert.Empty(scan.GetExtendedAuxiliaryScanCodes());
                Assert.False(scan.GetIsBKCCompliant());
                Assert.False(scan.GetcustomCatalogInfo());
            }
        }
    }
}
