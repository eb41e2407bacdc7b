/*
 * Pairs one update package with the result code of applying it, and keeps that code as a plain int
 * in the serialized form.
 */
using Torritix.LORVENIA.UA.Bradbury.APIs.Enums;
using System;
using System.Runtime.Serialization;

namespace Torritix.LORVENIA.UA.Bradbury.API.Models
{
    [Serializable]
    [DataContract(Name = "ExtensibleUpdateComponentApplyResult")]
    public class ExtensibleUpdateComponentApplyResult
    {
        [DataMember(Name = "UpdateComponent")]
        public TorritixUpdatePackageInfo UpdateComponent { get; set; }

        /// <summary>
        /// Private but still serialized as ExtensibleCodeInt. Only the constructor and a
        /// deserializer set it.
        /// </summary>
        [DataMember(Name = "ExtensibleCodeInt")]
        private int ExtensibleCodeInt { get; set; }

        public ExtensibleUpdateComponentApplyResult(ExtensibleApplyResultCode extensibleCode, TorritixUpdatePackageInfo updateComponent)
        {
            ExtensibleCodeInt = (int)extensibleCode;
            UpdateComponent = updateComponent;
        }

        public ExtensibleUpdateComponentApplyResult() { }

        public ExtensibleApplyResultCode Code
        {
            get
            {
                // A stored int that matches no defined member, such as one read from serialized
                // data, comes back as UnknownCode instead of an unnamed enum value.
                if (Enum.IsDefined(typeof(ExtensibleApplyResultCode), ExtensibleCodeInt))
                {
                    return (ExtensibleApplyResultCode)ExtensibleCodeInt;
                }
                else
                {
                    return ExtensibleApplyResultCode.UnknownCode;
                }
            }
        }
    }
}
