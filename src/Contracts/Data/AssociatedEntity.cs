/*
 * Models a link from one item to another entity, carrying when and by whom the link was made, a
 * path, a description and an access flag. Each concrete subclass holds the linked entity in its
 * own typed assoc_entity field and reports that entity's id and a fixed EntityType through the two
 * abstract properties. The KnownType list lets DataContract serialization rebuild the right
 * subclass when a value is declared as the base type, so a new subclass needs an entry there as
 * well.
 */
using System;
using System.Runtime.Serialization;
using Newtonsoft.Json;

namespace Contracts.Data
{
    [DataContract]
    [KnownType(typeof(AssociatedFileEntity))]
    [KnownType(typeof(AssociatedFolderEntity))]
    [KnownType(typeof(AssociatedTaskEntity))]
    [KnownType(typeof(AssociatedProjectEntity))]
    [KnownType(typeof(AssociatedTDProjectEntity))]
    [KnownType(typeof(AssociatedContactEntity))]
    [KnownType(typeof(AssociatedCompanyEntity))]
    public abstract class AssociatedEntity
    {
        /// <summary>
        /// association_date_utc and created_by describe the link itself, not the linked entity.
        /// </summary>
        [DataMember]
        public DateTime association_date_utc;

        [DataMember]
        public EntityID created_by;

        [DataMember]
        public string path = "";

        [DataMember]
        public string description = "";

        [DataMember]
        public bool has_access;
        
        /// <summary>
        /// Computed from the subclass's assoc_entity, so assoc_entity must be set before this is
        /// read; it carries JsonProperty but no DataMember, so only Json.NET writes it, under the
        /// name associated_id.
        /// </summary>
        [JsonProperty("associated_id")]
        public abstract EntityID AssociatedEntityID { get; }

        /// <summary>
        /// Each subclass returns a constant here, so the reported type never depends on the wrapped
        /// object's contents.
        /// </summary>
        [JsonProperty("associated_type")]
        public abstract EntityType AssociatedEntityType { get; }
    }

    [DataContract]
    public class AssociatedFileEntity : AssociatedEntity
    {
        [DataMember]
        public FileInfo assoc_entity;

        /// <summary>
        /// Reads the id field of the wrapped file, file_id here, while the other subclasses read
        /// id, item_id or folder_id of their own entity.
        /// </summary>
        public override EntityID AssociatedEntityID
        {
            get { return assoc_entity.file_id; }
        }

        public override EntityType AssociatedEntityType
        {
            get { return EntityType.File; }
        }
    }

    [DataContract]
    public class AssociatedTDProjectEntity : AssociatedEntity
    {
        [DataMember]
        public TDProjectInfo assoc_entity;

        public override EntityID AssociatedEntityID
        {
            get { return assoc_entity.id; }
        }

        public override EntityType AssociatedEntityType
        {
            get { return EntityType.TDProject; }
        }
    }

    [DataContract]
    public class AssociatedFolderEntity : AssociatedEntity
    {
        [DataMember]
        public ProjectFolder assoc_entity;

        public override EntityID AssociatedEntityID
        {
            get { return assoc_entity.folder_id; }
        }

        public override EntityType AssociatedEntityType
        {
            get { return EntityType.Folder; }
        }
    }

    [DataContract]
    public class AssociatedTaskEntity : AssociatedEntity
    {
        [DataMember]
        public TaskItem assoc_entity;

        public override EntityID AssociatedEntityID
        {
            get { return assoc_entity.item_id; }
        }

        public override EntityType AssociatedEntityType
        {
            get { return EntityType.Task; }
        }
    }

    [DataContract]
    public class AssociatedCompanyEntity : AssociatedEntity
    {
        [DataMember]
        public CompanyInfo assoc_entity;

        public override EntityID AssociatedEntityID
        {
            get { return assoc_entity.id; }
        }

        public override EntityType AssociatedEntityType
        {
            get { return EntityType.Company; }
        }
    }

    [DataContract]
    public class AssociatedProjectEntity : AssociatedEntity
    {
        [DataMember]
        public ProjectInfo assoc_entity;

        public override EntityID AssociatedEntityID
        {
            get { return assoc_entity.id; }
        }

        public override EntityType AssociatedEntityType
        {
            get { return EntityType.Project; }
        }
    }

    [DataContract]
    public class AssociatedContactEntity : AssociatedEntity
    {
        [DataMember]
        public ContactInfo assoc_entity;

        public override EntityID AssociatedEntityID
        {
            get { return assoc_entity.id; }
        }

        public override EntityType AssociatedEntityType
        {
            get { return EntityType.Contact; }
        }
    }
}
