namespace Contracts.Events.Files
{
    using System.Runtime.Serialization;

    using Contracts.Data;

    /// <summary>
    /// Returns <see cref="PreviewResponse"/> as <see cref="EventDataResponse.result"/>.
    /// </summary>
    [DataContract]
    public class FilePreviewEventData : EventData
    {
        [DataMember]
        public EntityID file_id;
        /// <summary>
        /// Zero unless set, because the field has no initializer.
        /// </summary>
        [DataMember]
        public int version;
    }
}
