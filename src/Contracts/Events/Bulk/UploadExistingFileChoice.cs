/*
 * For a bulk upload that meets an existing file: skip it, or add a new version.
 */
using System;
using System.Runtime.Serialization;

namespace Contracts.Events.Bulk
{
    [DataContract, Serializable]
    public enum UploadExistingFileChoice
    {
        [EnumMember]
        Skip,
        [EnumMember]
        NewVersion
    }
}
