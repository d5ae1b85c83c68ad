/*
 * Names the package path from which archived files are restored.
 */
using System.Runtime.Serialization;

namespace Contracts.Events
{
    [DataContract]
    public class RestoreArchivedFilesEventData : EventData
    {
        [DataMember] public string package_path;
    }
}
