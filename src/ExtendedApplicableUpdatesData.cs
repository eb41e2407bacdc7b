using Torritix.LORVENIA.UA.Bradbury.APIs.Enums;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Torritix.LORVENIA.UA.Bradbury.API.Models
{
    /// <summary>
    /// Scan result that adds a string-keyed ExtendedResults bag to ApplicableUpdatesData. The
    /// getters return a default when the bag is null or a key is absent. ClearScanAuxiliaryFlags,
    /// IsCustomCatalogUsed and SetIsBKCCompliant index the bag directly, so it must be non-null
    /// before they are called.
    /// </summary>
    public class ExtendedApplicableUpdatesData : ApplicableUpdatesData
    {
        #region Variable

        // Key for Scan return code.
        private const string SCAN_RETURN_CODE = "SCAN_RETURN_CODE";

        // Key for Scan Auxiliary Return flags.
        public const string SCAN_AUX_RETURN_FLAGS = "SCAN_AUX_RETURN_FLAGS";

        // Key for failed catalogs
        public const string SCAN_INVALID_CATALOG_LIST = "SCAN_INVALID_CATALOG_LIST";        
        
        // Key for Diagnostic message list.
        public const string SCAN_ERROR_MESSAGES = "SCAN_ERROR_MESSAGES";

        // Key for Upto date package info list.
        public const string SCAN_UPTO_DATE_DELLUPDATEPACKAGEINFO = "SCAN_UPTO_DATE_DELLUPDATEPACKAGEINFO";

        // Key for failed packages info
        public const string SCAN_FAILED_DELLUPDATEPACKAGEINFO = "SCAN_FAILED_DELLUPDATEPACKAGEINFO";

        // scan BKC boolean flag
        private const string SCAN_IS_BKC_COMPLIANT = "SCAN_IS_BKC_COMPLIANT";

        // cutomcatalog info
        private const string USED_CUSTOM_CATALOG = "USED_CUSTOM_CATALOG";

        // extended auxiliary scan code info
        private const string EXTENDED_AUXILIARY_SCAN_CODE = "EXTENDED_AUXILIARY_SCAN_CODE";

        /// <summary>
        /// List-valued entries are read through a dynamic ToObject call, so they must be objects
        /// that expose a generic ToObject method. A plain List&lt;string&gt; stored here makes that
        /// call throw at runtime.
        /// </summary>
        public Dictionary<string, object> ExtendedResults { get; set; }

        #endregion Variable

        #region Enums

        /// <summary>
        /// Each member is a single bit, so several can be combined into the value stored under
        /// SCAN_AUX_RETURN_FLAGS. For example, 0x00001 | 0x00400 = 0x00401 means both
        /// INDEX_CATALOG_FAILED_DOWNLOAD and NETWORK_ERROR. NO_ERROR is the empty set, not a bit.
        /// </summary>
        [Flags]
        public enum AuxiliaryScanCodes : int
        {
            NO_ERROR = 0x00000,
            INDEX_CATALOG_FAILED_DOWNLOAD = 0x00001,                    // Indicates that offline catalog could not be downloaded
            INDEX_CATALOG_ERROR = 0x00002,                              // Indicates that offline catalog was invalid or could not be extracted.
            INDEX_CATALOG_SYSTEM_NOT_SUPORTED = 0x00004,                // Indicates that system was not found in the downloaded catalog
            DEFAULT_SYSTEM_CATALOG_DOWNLOAD_FAILED = 0x00008,           // Indicates that default online catalog could not be downloaded
            DEFAULT_SYSTEM_CATALOG_ERROR = 0x00010,                     // Indicates that default online catalog was invalid or could not be extracted
            CUSTOM_CATALOG_DOWNLOAD_FAILED = 0x00020,                   // Indicates that custom catalog could not be downloaded
            CUSTOM_CATALOG_ERROR = 0x00040,                             // Indicates that custom online catalog was invalid or could not be extracted
            CUSTOM_CATALOG_SYSTEM_NOT_SUPPORTED = 0x00080,              // Indicates that system was not found in the downloaded custom catalog
            INVENTORY_COMPONENT_UNAVAILABLE = 0x00100,                  // Indicates that one or more of the required inventory components were not found by APICA
            INVENTORY_FILE_UNAVAILABLE = 0x00200,                       // Indicates that inventory file was not found at the expected location
            NETWORK_ERROR = 0x00400,                                    // Indicates that one or more http sessions encountered a non-false return code from the low level http stack. 
            SYSTEM_SECURITY_ERROR = 0x00800,                            // Indicates that APICA could not update a system because of security issues
            INVALID_BASE_LOCATION = 0x01000,                            // Indicates that catalog had invalid base location
            RESULTS_FROM_CACHE = 0x02000,                               // One or more of the DUP's referenced by the catalog were not found and scan used cache data for those updates.
            PRECEDENCE_DOWNLOAD_FALIURE = 0x04000,                      // Could not download Catalog for any remote catalog source.
            PRECEDENCE_EXTRACT_ERROR = 0x08000,                         // Could not extract catalog component for any remote catalog source.
            SYSTEM_COMPONENTS_NOTFOUND = 0x10000,						// Returned when no suitable component can be picked for the current system
			SYSTEMCONFIG_COMPONENTS_NOTFOUND = 0x20000,					// Returned when on a system with SKU value we could not find a component that supported the current system configuration
            LOCKED_COMPONENTS_REMOVED = 0x40000,                        // Returned when one or more components were removed due to locks
			NONISV_COMPONENTS_REMOVED = 0x80000,                        // Returned when one or more components were removed because isvOnly=1
			BLOCKLIST_COMPONENTS_REMOVED = 0x100000,                    // Returned when one or more components were removed due to blocklist
			DELAYED_COMPONENTS_REMOVED = 0x200000,					    // Returned when one or more components were removed due to delay interval set by catalog
			MISSING_DEPENDENCIES_REMOVED = 0x400000,					// Returned when one or more components were removed due to missing dependancies
			NO_SYSTEM_UPDATES_FOUND = 0x800000,						    // No updates match the system to which we are currently applying
			NO_INVENTORIED_UPDATES_FOUND = 0x01000000,					// No updates found in local inventory which match are currently applying
			CATALOG_NOT_SUPPORTED_FIPSMODE = 0x2000000,	                // Returned when the offline catalog does not support FIPS mode but the system is in FIPS mode
        }

        /// <summary>
        /// Single overall outcome of a scan. GetReturnCode maps a missing key or an undefined
        /// number to OTHER_ERROR.
        /// </summary>
        public enum ScanReturnCodes
        {
            // Successful return case. Catalog and collectors (inventory) returned good results and packages were identified
            VALID_RESULT = 0,

            // This is the return code when inventory collector failed to collect system identifier SYSTEMID
            NO_SYSTEM_ID = 1,

            // This is the return code when APICA library failed to download offline catalog or fallback online catalog.
            NO_AVAILABLE_CATALOG = 2,

            // This is the return code when none of the catalogs had information about provided system
            SYSTEM_NOT_SUPPORTED_BY_ANY_CATALOG = 3,

            // This is the return code when customer catalog was provided and it did not carry information about provided system
            SYSTEM_NOT_SUPPORTED_BY_AVAILABLE_CATALOG = 4,

            // This is the return code when APICA library failed in required inventory components.
            INVENTORY_COLLECTION_FAILED = 5,

            // This is the return code when APICA library failed to download required updates those match provided criteria.
            DOWNLOAD_ERROR = 6,
            
            // This is the return code when all updates returns as a part of scan result are filtered by catalog lock, OS filter or delay
            // It is specific for scenario where inventory file was not available to perform inventory comparison in scan 
            ALL_RESULTS_REMOVED_BY_FILTERING = 7,

            // This is the return code when all updates returns as a part of scan result are filtered after inventory comparison
            ALL_INVENTORIED_RESULTS_REMOVED_BY_FILTERING = 8,

            INVALID_INVENTORY_XML = 9,

            /// <summary>
            /// Equals int.MaxValue, the same value GetReturnCode starts from before reading the
            /// bag.
            /// </summary>
            OTHER_ERROR = 0x7fffffff
        }

        /// <summary>
        /// Plain sequential codes rather than bits; they are read back as a list, not decomposed
        /// from a mask.
        /// </summary>
        public enum ExtendedAuxiliaryScanCodes 
        {
            ROOT_NODE_MISSING = 0,

            INVENTORY_XML_MISSING_OR_INCORRECT_ROOT_NODE = 1,

            INVENTORY_XML_DATA_IS_INVALID_OR_CORRUPT = 2,

            INVENTORY_XML_MISSING_SYSTEM_NODE = 3,

            INVENTORY_XML_MISSING_OR_CORRUPT_SYSTEM_INFO_DATA = 4,

            INVENTORY_XML_MISSING_OPERATINGSYSTEM_NODE = 5,

            INVENTORY_XML_MISSING_OR_CORRUPT_OS_DATA = 6,

            INVENTORY_XML_MISSING_DEVICE_NODES = 7,

            INVENTORY_XML_MISSING_OR_CORRUPT_SYSTEM_DEVICE_DATA = 8,

            INVALID_INVENTORY_DATA_FOUND_EXCEPTION = 9,

            OTHER_ERROR = 0x7fffffff
        }

        #endregion Enums

        /// <summary>
        /// Clears only the given bits and leaves the rest. It does nothing when the key is absent.
        /// The value is written back as uint whatever type it was stored as. Example: 0x00401 with
        /// NETWORK_ERROR cleared becomes 0x00001.
        /// </summary>
        public void ClearScanAuxiliaryFlags(AuxiliaryScanCodes flags)
        {
            if (ExtendedResults.ContainsKey(SCAN_AUX_RETURN_FLAGS))
            {
                uint val = Convert.ToUInt32(ExtendedResults[SCAN_AUX_RETURN_FLAGS]);
                val = val & ~((uint)flags);
                ExtendedResults[SCAN_AUX_RETURN_FLAGS] = val;
            }
        }

        public ScanReturnCodes GetReturnCode()
        {
            object returnedCode = int.MaxValue;

            if (ExtendedResults?.TryGetValue(SCAN_RETURN_CODE, out returnedCode) ?? false)
            {
                // Enum.IsDefined with an object argument requires the boxed type to match the
                // enum's int underlying type. A boxed long or uint would throw instead of
                // returning false, so the value is normalized to int first.
                returnedCode = Convert.ToInt32(returnedCode);
                if (Enum.IsDefined(typeof(ScanReturnCodes), returnedCode))
                {
                    return (ScanReturnCodes)returnedCode;
                }
            }

            return ScanReturnCodes.OTHER_ERROR;
        }

        /// <summary>
        /// Writes the flag that GetcustomCatalogInfo reads back.
        /// </summary>
        public void IsCustomCatalogUsed(bool isCutomCatalog)
        {
            ExtendedResults[USED_CUSTOM_CATALOG] = isCutomCatalog;
        }

        public bool GetcustomCatalogInfo()
        {
            object outValue = null;
            // The cast unboxes, so a stored value that is not a bool throws instead of reading as
            // false.
            return (ExtendedResults?.TryGetValue(USED_CUSTOM_CATALOG, out outValue) ?? false) && (bool)outValue;
        }

        /// <summary>
        /// Returns true if any of the given bits is set; a missing key counts as no bits set.
        /// Passing NO_ERROR always gives false. Example: stored 0x00401 tested against 0x00402
        /// gives true.
        /// </summary>
        public bool TestAnyAuxiliaryFlags(AuxiliaryScanCodes flags)
        {
            object actualFlags = null;

            if (ExtendedResults?.TryGetValue(SCAN_AUX_RETURN_FLAGS, out actualFlags) ?? false)
            {
                return (Convert.ToUInt32(actualFlags) & (uint)flags) != 0;
            }

            return false;
        }

        /// <summary>
        /// Splits the stored mask into its named bits, in enum order. Set bits with no named member
        /// are dropped. A stored 0 gives an empty list, not [NO_ERROR].
        /// </summary>
        public List<AuxiliaryScanCodes> GetAllAuxiliaryFlags()
        {
            List<AuxiliaryScanCodes> resultList = new List<AuxiliaryScanCodes>();
            object flatValue = null;

            if (ExtendedResults?.TryGetValue(SCAN_AUX_RETURN_FLAGS, out flatValue) ?? false)
            {
                uint flatValueUint = Convert.ToUInt32(flatValue);
                if (flatValueUint == 0)
                {
                    return resultList;
                }

                foreach (AuxiliaryScanCodes enumerationValue in Enum.GetValues(typeof(AuxiliaryScanCodes)))
                {
                    var bitValue = (uint)enumerationValue;
                    // NO_ERROR is skipped: it would match every mask, because (x & 0) == 0 holds
                    // for any x.
                    if ((enumerationValue != AuxiliaryScanCodes.NO_ERROR) && ((flatValueUint & bitValue) == bitValue))
                    {
                        resultList.Add(enumerationValue);
                    }
                }
            }

            return resultList;
        }

        /// <summary>
        /// Returns an empty list, never null, when the bag or the key is missing. The same applies
        /// to the other list getters below.
        /// </summary>
        public List<string> GetFailedCatalogList()
        {
            object catalogList = null;
            if (ExtendedResults?.TryGetValue(SCAN_INVALID_CATALOG_LIST, out catalogList) ?? false)
            {
                return ((dynamic)catalogList).ToObject<List<string>>();
            }

            return new List<string>();
        }

        public List<string> GetDiagnosticMessageList()
        {
            object messageList = null;
            if (ExtendedResults?.TryGetValue(SCAN_ERROR_MESSAGES, out messageList) ?? false)
            {
                return ((dynamic)messageList).ToObject<List<string>>();
            }

            return new List<string>();
        }

        /// <summary>
        /// Starts both collections non-null so that the setters, which index ExtendedResults
        /// directly, work on the result.
        /// </summary>
        public static ExtendedApplicableUpdatesData CreateEmptyExtendedApplicableUpdatesData()
        {
            return new ExtendedApplicableUpdatesData()
            {
                PdkUpdates = new List<TorritixUpdatePackageInfo>(),
                ExtendedResults = new Dictionary<string, object>(),
            };
        }

        public void SetPdkUpdates(List<TorritixUpdatePackageInfo> pdkUpdates)
        {
            this.PdkUpdates = pdkUpdates;
        }
        public List<string> GetUpToDateTorritixUpdatePackageInfoList()
        {
            object packageList = null;
            if (ExtendedResults?.TryGetValue(SCAN_UPTO_DATE_DELLUPDATEPACKAGEINFO, out packageList) ?? false)
            {
                return ((dynamic)packageList).ToObject<List<string>>();
            }

            return new List<string>();
        }

        public bool GetIsBKCCompliant()
        {
            object isBKCCompliant = null;
            // Reads false when the key is absent. A stored value that is not a bool makes the cast
            // throw.
            return (ExtendedResults?.TryGetValue(SCAN_IS_BKC_COMPLIANT, out isBKCCompliant) ?? false) && (bool)isBKCCompliant;
        }

        public void SetIsBKCCompliant(bool isBKCCompliant)
        {
            ExtendedResults[SCAN_IS_BKC_COMPLIANT] = isBKCCompliant;
        }

        /// <summary>
        /// Converts the stored entry straight into enum values; the numbers are not checked against
        /// the defined members.
        /// </summary>
        public List<ExtendedAuxiliaryScanCodes> GetExtendedAuxiliaryScanCodes()
        {
            object codeList = null;
            if (ExtendedResults?.TryGetValue(EXTENDED_AUXILIARY_SCAN_CODE, out codeList) ?? false)
            {
                return ((dynamic)codeList).ToObject<List<ExtendedAuxiliaryScanCodes>>();
            }

            return new List<ExtendedAuxiliaryScanCodes>();
        }
    }
}
