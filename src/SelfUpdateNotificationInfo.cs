/*
 * Event data that names a component, an app version and a release id, and serializes as a data
 * contract. The setters are private, so only the constructor or a deserializer fills it.
 */
using System;
using System.Runtime.Serialization;

namespace Torritix.LORVENIA.UA.Bradbury.API.Models
{
    [DataContract(Name = "SelfUpdateNotificationInfo")]
    public class SelfUpdateNotificationInfo : EventArgs
    {
        /// <summary>
        /// CompomentID is the serialized wire name, so changing it changes the data contract.
        /// </summary>
        [DataMember(Name = "CompomentID")]
        public string CompomentID { get; private set; }

        [DataMember(Name = "AppVersion")]
        public string AppVersion { get; private set; }

        [DataMember(Name = "ReleaseID")]
        public string ReleaseID { get; private set; }

        public SelfUpdateNotificationInfo()
        {
        }

        public SelfUpdateNotificationInfo(string componentID, string appVersion, string releaseID)
        {
            CompomentID = componentID;
            AppVersion = appVersion;
            ReleaseID = releaseID;
        }
    }
}
