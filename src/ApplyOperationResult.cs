using System;
using System.Runtime.Serialization;

namespace Torritix.LORVENIA.UA.Bradbury.API.Models
{
    /// <summary>
    /// Outcome of an apply operation: whether the system must restart to finish it.
    /// </summary>
    [Serializable]
    [DataContract(Name = "ApplyOperationResult")]
    public class ApplyOperationResult
    {
        [DataMember(Name = "IsRebootRequired")]
        public bool IsRebootRequired { get; protected set; }

        public ApplyOperationResult() { }

        public ApplyOperationResult(bool isRebootRequired)
        {
            IsRebootRequired = isRebootRequired;
        }
    }
}
