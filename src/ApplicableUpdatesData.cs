using System.Collections.Generic;

namespace Torritix.LORVENIA.UA.Bradbury.API.Models
{
    /// <summary>
    /// Scan result: the update packages that apply to the system.
    /// </summary>
    public class ApplicableUpdatesData
    {
        public List<TorritixUpdatePackageInfo> PdkUpdates { get; set; }
    }
}
