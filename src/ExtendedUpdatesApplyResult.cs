/*
 * Carries the outcome of an apply operation: one result per update component, the scan data used
 * to validate it, and a reboot flag handed to the base class. It also holds a private key-value
 * map that callers can only read through a try-get lookup.
 */
using Torritix.LORVENIA.UA.Bradbury.APIs.Enums;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Torritix.LORVENIA.UA.Bradbury.API.Models
{
    [Serializable]
    [DataContract(Name = "ExtendedUpdatesApplyResult")]
    public class ExtendedUpdatesApplyResult : ApplyOperationResult
    {
        [DataMember(Name = "ValidationScanResult")]
        public ExtendedApplicableUpdatesData ValidationScanResult { get; protected set; }
        
        /// <summary>
        /// Kept private but serialized under the name ExtendedResults, so callers reach its entries
        /// only through TryGetExtendedResult.
        /// </summary>
        [DataMember(Name = "ExtendedResults")]
        private Dictionary<string, object> _ExtendedResults = new Dictionary<string, object>();

        public bool TryGetExtendedResult(string key, out object result)
        {
            return _ExtendedResults.TryGetValue(key, out result);
        }

        [DataMember(Name = "ExtensibleUpdateComponentApplyResultList")]
        public List<ExtensibleUpdateComponentApplyResult> UpdateComponentApplyResultList { get; set; }

        public ExtendedUpdatesApplyResult(List<ExtensibleUpdateComponentApplyResult> extensibleUpdateComponentApplyResultList,
            ExtendedApplicableUpdatesData validationScanResult,
            bool isRebootRequired) : base(isRebootRequired)
        {
            this.UpdateComponentApplyResultList = extensibleUpdateComponentApplyResultList;
            this.ValidationScanResult = validationScanResult;
        }

        /// <summary>
        /// Leaves the component list and the scan result null.
        /// </summary>
        public ExtendedUpdatesApplyResult() { }
    }
}
