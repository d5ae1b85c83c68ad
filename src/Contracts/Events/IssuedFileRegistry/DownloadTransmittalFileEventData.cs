/*
 * Carries an issue id together with an IssuedFileSet object for downloading a transmittal.
 */
namespace Contracts.Events.IssuedFileRegistry
{
    using System.Runtime.Serialization;

    using Contracts.Data;

    [DataContract]
    public class DownloadTransmittalFileEventData : EventData
    {
        [DataMember]
        public EntityID issue_id;
        [DataMember]
        public IssuedFileSet set;
    }
}
