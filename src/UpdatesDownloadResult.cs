/*
 * Wraps a list of per-package download results, and progress event arguments can carry it.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Torritix.LORVENIA.UA.Bradbury.API.Models
{
    [Serializable]
    [DataContract(Name = "UpdatesDownloadResult")]
    public class UpdatesDownloadResult
    {
        [DataMember(Name = "UpdateComponentDownloadResultList")]
        public List<UpdateComponentDownloadResult> UpdateComponentDownloadResultList { get; protected set; }

        /// <summary>
        /// Leaves the list null. The other constructor keeps the caller's list reference instead of
        /// copying it.
        /// </summary>
        public UpdatesDownloadResult() { }
        public UpdatesDownloadResult(List<UpdateComponentDownloadResult> updateComponentDownloadResultList)
        {
            UpdateComponentDownloadResultList = updateComponentDownloadResultList;
        }
    }
}
