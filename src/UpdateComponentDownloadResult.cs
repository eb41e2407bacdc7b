/*
 * Pairs one update package with its download result code. Its only constructor sets both values,
 * and after that only derived types can change them.
 */
using System.Runtime.Serialization;
using Torritix.LORVENIA.UA.Bradbury.API.Enums;

namespace Torritix.LORVENIA.UA.Bradbury.API.Models
{
    public class UpdateComponentDownloadResult
    {
        [DataMember(Name = "Code")]
        public DownloadResultCode Code { get; protected set; }


        [DataMember(Name = "UpdateComponent")]
        public TorritixUpdatePackageInfo UpdateComponent { get; protected set; }

        public UpdateComponentDownloadResult(DownloadResultCode code, TorritixUpdatePackageInfo updateComponent)
        {
            Code = code;
            UpdateComponent = updateComponent;
        }
    }
}
