using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Torritix.LORVENIA.UA.Bradbury.API.Models
{
    /// <summary>
    /// Links between updates by GUID, used to decide which updates must be removed together.
    /// </summary>
    [Serializable]
    [DataContract(Name = "UpdateDependency")]
    public class UpdateDependency
    {
        [DataMember(Name = "Requires")]
        public List<Guid> Requires { get; protected set; }

        /// <summary>
        /// <para>This is an array of GUIDs of updates that are dependent on this one.</para>
        /// <para>If this update is to be removed, then the listed updates must also be removed.</para>
        /// <para>If the values are not resolved, the JSON API will return the string "null".</para>
        /// </summary>
        [DataMember(Name = "RequiredBy")]
        public List<Guid> RequiredBy { get; protected set; }

        /// <summary>
        /// <para>This is an array of the GUIDs of the dependent roots. Every package depends on at least one root.</para>
        /// <para>If the root package is removed, then the listed updates must also be removed.</para>
        /// <para>If the values are not resolved, the JSON API will return the string "null".</para>
        /// </summary>
        [DataMember(Name = "Roots")]
        public List<Guid> Roots { get; protected set; }

        /// <summary>
        /// Leaves all three lists null, so readers must handle null as well as an empty list.
        /// </summary>
        public UpdateDependency() { }

        /// <summary>
        /// Stores the given lists as they are; null arguments stay null.
        /// </summary>
        public UpdateDependency(List<Guid> requires, List<Guid> requiredBy, List<Guid> roots)
        {
            Requires = requires;
            RequiredBy = requiredBy;
            Roots = roots;
        }
    }
}
