/*
 * Models a connector's stored definition together with its configuration values, field mappings,
 * default mappings, constants and logs. The constructor gives each collection an empty list and
 * both EntityID members a default value, so the Add methods work on a fresh instance. The Set
 * methods swap in a caller's collection and the Add methods grow the current one. The custom-field
 * methods build a new list, so existing mappings keep their order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace Contracts.Data
{
    [Serializable]
    [DataContract]
    [System.Reflection.Obfuscation(Exclude=true, ApplyToMembers=true)]
    public class ConnectorInfo : BaseEFEntity, IImportTarget
    {
        #region BaseEFEntity That We Need To Override
        [DataMember]
        public EntityID id { get; set; }
        /// <summary>
        /// Same flattening as in ConnectorConfigInfo: reads 0 for a null id, and on set builds a
        /// new EntityID that keeps the other two parts.
        /// </summary>
        public long id_id
        {
            get { return id != null ? id.ID : 0; }
            set
            {
                var myid = id ?? new EntityID();
                id = new EntityID(value, myid.ServerID, myid.ServerGUID);
            }
        }
        public int id_serverid
        {
            get { return id != null ? id.ServerID : 0; }
            set
            {
                var myid = id ?? new EntityID();
                id = new EntityID(myid.ID, value, myid.ServerGUID);
            }
        }
        #endregion

        /// <summary>
        /// DataContractSerializer skips this constructor when reading, so collections missing from
        /// a payload stay null and the Add methods would then throw.
        /// </summary>
        public ConnectorInfo() : base()
        {
            configuration = new List<ConnectorConfigInfo>();
            mappings = new List<ConnectorMappingInfo>();
            custom_field_default_mappings = new List<ConnectorDefaultMapping>();
            logs = new List<ConnectorLog>();
            run_as_user_id = new EntityID();
            constants = new List<ConnectorConstantInfo>();
            parent_project_constant = new EntityID();
        }

        [DataMember]
        public virtual string type_name { get; set; }

        [DataMember]
        public virtual bool is_scheduled { get; set; }

        [DataMember]
        public virtual int frequency_seconds { get; set; }

        [DataMember]
        public virtual Nullable<DateTime> last_run_timestamp { get; set; }

        [DataMember]
        public virtual EntityID run_as_user_id { get; set; }

        [DataMember]
        public virtual string friendly_name { get; set; }

        [DataMember]
        public virtual string download_link { get; set; }

        [DataMember]
        public virtual bool test_run_accepted { get; set; }

        [DataMember]
        public virtual bool allow_client_manual_sync { get; set; }

        [DataMember]
        public virtual bool skip_debug_logging { get; set; }

        [DataMember]
        public Version assembly_version;

        [DataMember]
        public bool connection_test_supported;

        [DataMember]
        public ConnectorCustomFieldSettings custom_field_settings;

        [DataMember]
        public string in_assembly_named;

        [DataMember]
        public bool is_available;

        [DataMember]
        public bool licence_check_passed;

        [DataMember]
        public ConnectorManualModeSetup manual_mode_setup;

        [DataMember]
        public int min_client_revision;

        [DataMember]
        public bool up_to_date;

        [DataMember]
        public virtual ICollection<ConnectorConfigInfo> configuration { get; set; }

        public void SetConfiguration(ICollection<ConnectorConfigInfo> config)
        {
            configuration = config;
        }

        /// <summary>
        /// Adds to whatever collection configuration holds now; if SetConfiguration stored a
        /// read-only collection such as an array, Add throws NotSupportedException.
        /// </summary>
        public void AddConfiguration(ConnectorConfigInfo setting)
        {
            configuration.Add(setting);
        }

        [DataMember]
        public virtual ICollection<ConnectorMappingInfo> mappings { get; private set; }

        /// <summary>
        /// Keeps the caller's collection itself, so later AddMapping calls change that same
        /// collection.
        /// </summary>
        public void SetMappings(ICollection<ConnectorMappingInfo> mappings)
        {
            this.mappings = mappings;
        }

        /// <summary>
        /// Concat followed by ToList makes a new List and leaves the old collection object
        /// untouched. With mappings [A, B] and new [C], the result is [A, B, C]. A null argument
        /// makes Concat throw.
        /// </summary>
        public void AddCustomFieldMappings(ICollection<ConnectorMappingInfo> new_custom_field_mappings)
        {
            mappings = mappings.Concat(new_custom_field_mappings).ToList();
        }

        /// <summary>
        /// The new mappings go first here: [A, B] plus [C] gives [C, A, B].
        /// </summary>
        public void AddCustomFieldMappingsToStart(ICollection<ConnectorMappingInfo> new_custom_field_mappings)
        {
            mappings = new_custom_field_mappings.Concat(mappings).ToList();
        }

        [DataMember]
        public virtual ICollection<ConnectorDefaultMapping> custom_field_default_mappings { get; private set; }

        public void SetCustomFieldDefaultMappings(ICollection<ConnectorDefaultMapping> custom_field_default_mappings)
        {
            this.custom_field_default_mappings = custom_field_default_mappings;
        }

        public void AddMapping(ConnectorMappingInfo mapping)
        {
            mappings.Add(mapping);
        }

        [DataMember]
        public virtual ICollection<ConnectorConstantInfo> constants { get; private set; }

        /// <summary>
        /// Takes a List, but constants is typed ICollection; the list is stored by reference.
        /// </summary>
        public void SetConstants(List<ConnectorConstantInfo> new_constants)
        {
            constants = new_constants;
        }

        [DataMember]
        public virtual EntityID parent_project_constant { get; set; }

        [DataMember]
        public string parent_project_path { get; set; }

        /// <summary>
        /// The setter is private and only the constructor assigns it, so outside code can add
        /// entries but cannot replace the collection.
        /// </summary>
        [DataMember]
        public virtual ICollection<ConnectorLog> logs { get; private set; }

        [DataMember]
        public bool first_run_done{get;set;}
    }
}
