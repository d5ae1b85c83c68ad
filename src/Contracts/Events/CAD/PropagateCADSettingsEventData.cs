namespace Contracts.Events.CAD
{
    using System.Runtime.Serialization;

    using Contracts.Data;

    /// <summary>
    /// Event is sent when folder structure changed and the new folders inherite
    /// attributes from the parent folders. In this case some of the folders don't
    /// change registration but need publish storage update.
    /// </summary>
    [DataContract]
    public class PropagateCADSettingsEventData : EventData
    {
        /// <summary>
        /// The parent folder whose CAD settings the folders below it take over, per the summary.
        /// </summary>
        [DataMember]
        public EntityID source_id;
        /// <summary>
        /// False unless set, because the field has no initializer.
        /// </summary>
        [DataMember]
        public bool propagate_cad_publish_output_path;
    }
}
