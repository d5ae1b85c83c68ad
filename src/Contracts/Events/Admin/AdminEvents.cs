/*
 * Holds the payloads for administrative requests. Every class except UnmappedInfo and
 * ClientUpgradeFile derives from EventData and carries its arguments as public [DataMember] fields
 * or auto-properties, which a caller fills before the object is serialized. Most classes have only
 * a parameterless constructor that calls base(). A few take their values as constructor arguments
 * instead. UnmappedInfo and ClientUpgradeFile are element types nested inside
 * CreateConnectorMappingAttributesEventData and SetClientUpgradeEventData. Field initializers give
 * defaults only to objects built in code, because DataContractSerializer creates instances without
 * running constructors or initializers.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using Contracts.Data;

namespace Contracts.Events.Admin
{
	/// <summary>
	/// Pairs an int template key with a project EntityID; an unassigned email_template is sent as
	/// 0.
	/// </summary>
	[DataContract]
    public class DeleteEmailTemplateEventData : EventData
	{
		[DataMember]
		public int email_template;

		[DataMember]
		public EntityID project_id;

		#region Constructors
		public DeleteEmailTemplateEventData() : base()
		{
		}
		#endregion
	}

	/// <summary>
	/// Single server control message.
	/// </summary>
    [DataContract]
    public class ServerControlMessageEventData : EventData
    {
        [DataMember]
        public ServerControlMessage control_message;

        #region Constructors

        public ServerControlMessageEventData() : base()
        {
        }

        #endregion
    }
    /// <summary>
    /// Carries scheduling, cache and tuning options together, so the receiver gets all four values
    /// from one event rather than from separate updates.
    /// </summary>
    [DataContract]
    public class SetDBTuneSettingsEventData : EventData
    {
        [DataMember]
        public bool is_scheduled;

        /// <summary>
        /// A TimeSpan holds a duration with no date part; left unset it is TimeSpan.Zero, both when
        /// built in code and when read back without this member.
        /// </summary>
        [DataMember]
        public System.TimeSpan scheduled_week_time;

        [DataMember]
        public bool clear_query_cache;

        [DataMember]
        public DBTuneMethod tune_method;

        #region Constructors

        public SetDBTuneSettingsEventData() : base()
        {
        }

        #endregion
    }


    /// <summary>
    /// Has no members of its own, so anything serialized with it comes from EventData.
    /// </summary>
    [DataContract]
    public class ClearQueueExecutionLogsEventData : EventData
    {
        #region Constructors

        public ClearQueueExecutionLogsEventData() : base()
        {
        }

        #endregion
     }
    /// <summary>
    /// Sends the whole ConnectorInfo rather than an ID, so everything ConnectorInfo itself
    /// serializes travels with this event.
    /// </summary>
    [DataContract]
    public class DeleteConnectorEventData : EventData
    {
        [DataMember]
        public ConnectorInfo connector;

        #region Constructors
        public DeleteConnectorEventData() : base()
        {
        }
        #endregion
    }

    [DataContract]
    public class DeleteFileStoreEventData : EventData
    {
        /// <summary>
        /// A long key, the same type as EditFileStoreEventData.id and the MigrateFileStoreEventData
        /// store ids; unset it is 0.
        /// </summary>
        [DataMember]
        public long file_store_id;

        #region Constructors

        public DeleteFileStoreEventData() : base()
        {
        }

        #endregion
    }
    /// <summary>
    /// The EntityType and EntityID pair picks the entity and message is the text; message stays
    /// null unless assigned.
    /// </summary>
    [DataContract]
    public class AddEntityLogEventData : EventData
    {
        [DataMember]
        public Contracts.Data.EntityType type;

        [DataMember]
        public Contracts.Data.EntityID id;

        [DataMember]
        public string message;

        #region Constructors

        public AddEntityLogEventData() : base()
        {
        }

        #endregion
    }

    /// <summary>
    /// Like ClearQueueExecutionLogsEventData, it carries no members of its own.
    /// </summary>
    [DataContract]
    public class ClearRecentServerErrorsEventData : EventData
    {
        #region Constructors

        public ClearRecentServerErrorsEventData() : base()
        {
        }

        #endregion
    }

    [DataContract]
    public class DeleteWebServerPageEventData : EventData
    {
        /// <summary>
        /// Nullable, so the page can be left unset as null; reading page_id.Value when HasValue is
        /// false throws InvalidOperationException.
        /// </summary>
        [DataMember]
        public long? page_id;

        #region Constructors

        public DeleteWebServerPageEventData()
            : base()
        {
        }

        #endregion
    }

    [DataContract]
    public class ForceClientDisconnectEventData : EventData
    {
        [DataMember]
        public string message;

        /// <summary>
        /// A List, not a set, so one event can name many sessions that all receive the same
        /// message, and a repeated Guid stays in the list twice.
        /// </summary>
        [DataMember]
        public List<System.Guid> client_session_ids;

        #region Constructors

        public ForceClientDisconnectEventData() : base()   
        {
        }

        #endregion
    }

    [DataContract]
    public class GetFormatResolvedEmailTemplateEventData : EventData
    {
        /// <summary>
        /// An auto-property rather than a field, so the serializer reads and writes it through its
        /// get and set accessors.
        /// </summary>
        [DataMember]
        public string name { get; set; }

        #region Constructors

        public GetFormatResolvedEmailTemplateEventData() : base()
        {
        }

        #endregion
    }

    [DataContract]
    public class GetPackagePreviewEventData : EventData
    {
        /// <summary>
        /// Keys the package by Guid, the same key type that the import, delete and add package
        /// events use for package_guid.
        /// </summary>
        [DataMember]
        public System.Guid package_id;

        #region Constructors
        public GetPackagePreviewEventData() : base()
        {
        }
        #endregion
    }

    [DataContract]
    public class ImportPackageEventData : EventData
    {
        [DataMember]
        public System.Guid package_guid;

        [DataMember]
        public EntityID project_target_id;

        [DataMember]
        public Contracts.Data.ImportModifiers modifiers;

        /// <summary>
        /// Built in code and left unassigned, this is -1, and the sender writes -1 into the
        /// payload. A DataContractSerializer read of a payload that lacks the member leaves 0
        /// instead, because initializers are skipped.
        /// </summary>
        [DataMember]
        public long file_store_rule_set_id = -1;

        #region Constructors

        public ImportPackageEventData() : base()
        {
        }

        #endregion
    }

    [DataContract]
    public class DeletePackageEventData : EventData
    {
        [DataMember]
        public System.Guid package_guid;

        #region Constructors

        public DeletePackageEventData() : base()
        {
        }

        #endregion
    }

    [DataContract]
    public class ExportPackageEventData : EventData
    {
        [DataMember]
        public bool download_after;

        /// <summary>
        /// The root folder path on the server to export the package.
        /// </summary>
        [DataMember]
        public string server_export_path = "";

        [DataMember]
        public PackageParameters parameters;

        /// <summary>
        /// Set of exclusions for the export.
        /// </summary>
        [DataMember]
        public Dictionary<Contracts.Data.EntityType, System.Collections.Generic.HashSet<EntityID>> exclusions;

        /// <summary>
        /// Starts as an empty dictionary, so callers can Add entries without a null check, unlike
        /// exclusions, which stays null until assigned. Both maps hold a HashSet of EntityIDs per
        /// key, so an ID added twice under one key is stored once, judged by EntityID equality.
        /// </summary>
        [DataMember]
        public Dictionary<PackageDataType, System.Collections.Generic.HashSet<EntityID>> data_to_export = new Dictionary<PackageDataType, System.Collections.Generic.HashSet<Contracts.Data.EntityID>>();

        #region Constructors
        public ExportPackageEventData() : base()
        {
        }
        #endregion
    }

    /// <summary>
    /// The Guid is supplied by the sender and is not generated here; left unset it is Guid.Empty.
    /// </summary>
    [DataContract]
    public class AddPackageEventData : EventData
    {
        [DataMember]
        public string name;

        [DataMember]
        public string server_path;

        [DataMember]
        public System.Guid package_guid;

        #region Constructors
        
        public AddPackageEventData() : base()
        {            
        }

        #endregion
    }
	
	/// <summary>
	/// Targets one session by Guid, with subject and message as separate strings; an unset
	/// session_id is Guid.Empty.
	/// </summary>
	[DataContract]
    public class SendMessageEventData : EventData
    {
		[DataMember]
		public string message;

		[DataMember]
		public string subject;

        [DataMember]
        public System.Guid session_id;

        #region Constructors

        public SendMessageEventData() : base()
        {
        }

        #endregion
    }

    [DataContract]
    public class SetPermissionSetsEventData : EventData
    {
        /// <summary>
        /// Sent as a List, so the order of the sets is kept through serialization.
        /// </summary>
        [DataMember]
        public List<PermissionSet> sets;

        #region Constructors

        public SetPermissionSetsEventData() : base()
        {
        }

        #endregion
    }

    /// <summary>
    /// Holds both a setting to save and an EntityID to delete, so one event can carry either of
    /// them or both.
    /// </summary>
    [DataContract]
    public class UpdateOutlookTemplateSettingEventData : EventData
    {
        [DataMember]
        public OutlookTemplateSetting template_setting;

        [DataMember]
        public EntityID to_delete;

        #region Constructors

        public UpdateOutlookTemplateSettingEventData() : base()
        {
        }

        #endregion
    }

    [DataContract]
    public class DownloadFRSLogEventData : EventData
    {
        /// <summary>
        /// Names the server by Guid, as GetFileServerQueueInfoEventData and
        /// GetFileServerStatisticsEventData do, whereas RunFRSSynchronizationEventData uses an int
        /// server_id.
        /// </summary>
        [DataMember]
        public System.Guid server_id;

        #region Constructors

        public DownloadFRSLogEventData() : base()
        {
        }

        #endregion
    }

    /// <summary>
    /// All three members are auto-properties, serialized through their accessors rather than as
    /// fields.
    /// </summary>
    [DataContract]
    public class BulkRemoveAttributesEventData : EventData
    {
        [DataMember]
        public AttributeTableType attribute_table_type { get; set; }

        [DataMember]
        public EntityID attribute_id { get; set; }

        [DataMember]
        public AttributeType attribute_type { get; set; }

        #region Constructors
        public BulkRemoveAttributesEventData() : base()
        {
        }
        #endregion
    }

    /// <summary>
    /// Sends connector_id and connector_name side by side with a ClearConnectorLogMode; the name
    /// travels as given and is not derived from the id here.
    /// </summary>
    [DataContract]
    public class ClearConnectorLogEventData : EventData
    {
        [DataMember]
        public EntityID connector_id;

        [DataMember]
        public string connector_name;

        [DataMember]
        public ClearConnectorLogMode mode;

        #region Constructors

        public ClearConnectorLogEventData() : base()
        {
        }

        #endregion
    }

    /// <summary>
    /// Keys the script by Guid and also carries its name; the two are independent members that this
    /// class never reconciles.
    /// </summary>
    [DataContract]
    public class ClearScriptLogEventData : EventData
    {
        [DataMember]
        public System.Guid script_guid;

        [DataMember]
        public string script_name;

        #region Constructors
        public ClearScriptLogEventData() : base()
        {
        }
        #endregion
    }

    [DataContract]
    public class ConnectorAttributePreLoadEventData : EventData
    {
        [DataMember]
        public EntityID connector_entity_id;

        #region Constructors

        public ConnectorAttributePreLoadEventData() : base()
        {
        }

        #endregion
    }

    /// <summary>
    /// Unlike ConnectorAttributePreLoadEventData, which has the same single member, this class has
    /// no parameterless constructor, so code that builds it must pass the connector id.
    /// </summary>
    [DataContract]
    public class ConnectorConnectionTestEventData : EventData
    {
        [DataMember]
        public EntityID connector_entity_id;

        /// <summary>
        /// Implicitly calls the parameterless EventData constructor; DataContractSerializer reads
        /// this type back without calling any constructor, so having no parameterless one does not
        /// prevent deserialization.
        /// </summary>
        public ConnectorConnectionTestEventData(EntityID connector)
        {
            connector_entity_id = connector;
        }
    }

    [DataContract]
    public class CreateSQLBackupEventData : EventData
    {
        [DataMember]
		public string server_location;

        [DataMember]
		public string backup_name;

		/// <summary>
		/// False unless the sender sets it; server_location and backup_name are plain strings with
		/// no path joining done here.
		/// </summary>
		[DataMember]
		public bool zip;

		#region Constructors

		public CreateSQLBackupEventData() : base()
		{
		}

		#endregion
	}

    [DataContract]
    public class ExportConnectorLogEventData : EventData
    {
        [DataMember]
        public EntityID connector_id;

        [DataMember]
        public string connector_name;

        [DataMember]
        public System.DateTime start_date;

        [DataMember]
        public System.DateTime end_date;

        [DataMember]
        public EntityID folder_id;

        [DataMember]
        public string file_name;

        /// <summary>
        /// Sits beside start_date and end_date; left unset, both dates are DateTime.MinValue, the
        /// DateTime default.
        /// </summary>
        [DataMember]
        public bool all_time;

        /// <summary>
        /// Daily when built in code. A DataContractSerializer read without this member leaves the
        /// enum's zero value, which matches Daily only if Daily is declared as 0.
        /// </summary>
        [DataMember]
        public FileSeparation file_structure = FileSeparation.Daily;

        #region Constructors
        public ExportConnectorLogEventData() : base()
        {
        }
        #endregion
    }

    /// <summary>
    /// Has the same single member as RemoveEmailExceptionRuleEventData, so only the class type
    /// tells an edit from a removal.
    /// </summary>
    [DataContract]
    public class EditEmailExclusionRuleEventData : EventData
    {
        [DataMember]
        public List<EmailExceptionRule> exception_rules;

        #region Constructors

        public EditEmailExclusionRuleEventData() : base()
        {
        }

        #endregion
    }

    [DataContract]
    public class GetConnectionLogFileEventData : EventData
    {
        /// <summary>
        /// Both bounds default to DateTime.MinValue when left unset.
        /// </summary>
        [DataMember]
        public System.DateTime start_date;

        [DataMember]
        public System.DateTime end_date;

        #region Constructors
        
        public GetConnectionLogFileEventData() : base()
        {
        }

        #endregion
    }

    /// <summary>
    /// Has the same single Guid member as GetFileServerStatisticsEventData.
    /// </summary>
    [DataContract]
    public class GetFileServerQueueInfoEventData : EventData
    {
        [DataMember]
        public System.Guid server_id;

        #region Constructors
        public GetFileServerQueueInfoEventData() : base()
        {
        }
        #endregion
    }

    [DataContract]
    public class GetFileServerStatisticsEventData : EventData
    {
        [DataMember]
        public System.Guid server_id;

        #region Constructors
        public GetFileServerStatisticsEventData() : base()
        {
        }
        #endregion
    }

    [DataContract]
    public class GetLogFileEventData : EventData
    {
        /// <summary>
        /// Serialized under the name LogType, since the DataMember attribute sets no Name and the
        /// field name is used as it stands.
        /// </summary>
        [DataMember]
        public ServerLogFileType LogType;

        #region Constructors
        public GetLogFileEventData() : base()
        {
        }
        #endregion
    }
    
    [DataContract]
    public class NewConnectorAssemblyEventData : EventData
    {
        [DataMember]
        public string filename;

        #region Constructors

        /// <summary>
        /// Building it in code requires a filename, which is stored as given, including null.
        /// </summary>
        public NewConnectorAssemblyEventData(string filename) : base()
        {
            this.filename = filename;
        }

        #endregion
    }

    [DataContract]
    public class RemoveEmailExceptionRuleEventData : EventData
    {
        [DataMember]
        public List<EmailExceptionRule> exception_rules;

        #region Constructors

        public RemoveEmailExceptionRuleEventData() : base()
        {
        }

        #endregion
    }

    [DataContract]
    public class SetConnectorAutoClearDurationEventData : EventData
    {
        [DataMember]
        public EntityID connector_id;

        [DataMember]
        public int duration_days;

        #region Constructors

        /// <summary>
        /// Both values are required constructor arguments and are stored unchanged, so a
        /// duration_days of 0 or a negative count reaches the receiver as is.
        /// </summary>
        public SetConnectorAutoClearDurationEventData(EntityID connector_id, int duration_days) : base()
        {
            this.connector_id = connector_id;
            this.duration_days = duration_days;
        }

        #endregion
    }

    [DataContract]
    public class SetConnectorMappingExclusionsEventData : EventData
    {
        /// <summary>
        /// readonly, so only the constructor assigns it in code, while exclusions can still be
        /// replaced afterwards.
        /// </summary>
        [DataMember]
        public readonly ConnectorInfo connector;

        [DataMember]
        public IList<ConnectorMappingExclusion> exclusions;

        #region Constructors

        /// <summary>
        /// Stores the caller's list reference, not a copy, so changes made to that list before
        /// serialization show up in this event.
        /// </summary>
        public SetConnectorMappingExclusionsEventData(ConnectorInfo connector, 
            IList<ConnectorMappingExclusion> exclusions)
            : base()
        {
            this.connector = connector;
            this.exclusions = exclusions;
        }

        #endregion
    }

    [DataContract]
    public class SetLicenseEventData : EventData
    {
        [DataMember]
        public string license_data;

        /// <summary>
        /// False unless the sender sets it; license_data is an opaque string passed as given.
        /// </summary>
        [DataMember]
        public bool force;

        #region Constructors
        public SetLicenseEventData() : base()
        {
        }
        #endregion
    }

    [DataContract]
    public class SetPersonalProjectTemplateEventData : EventData
    {
        [DataMember]
        public EntityID project_id;

        #region Constructors
        public SetPersonalProjectTemplateEventData() : base()
        {
        }
        #endregion
    }

    /// <summary>
    /// Names the connector by connector_name rather than by an EntityID; each UnmappedInfo in
    /// mappings describes one attribute entry.
    /// </summary>
    [DataContract]
    public class CreateConnectorMappingAttributesEventData : EventData
    {
        [DataMember]
        public List<UnmappedInfo> mappings;

        [DataMember]
        public string connector_name;

        #region Constructors

        public CreateConnectorMappingAttributesEventData() : base()
        {
        }

        #endregion
    }

    /// <summary>
    /// Element type of CreateConnectorMappingAttributesEventData.mappings; it does not derive from
    /// EventData and mixes two fields with three auto-properties, all of which are serialized.
    /// </summary>
    [DataContract]
    public class UnmappedInfo
    {
        [DataMember]
        public string name;

        [DataMember]
        public AttributeType type;

        [DataMember]
        public ConnectorMappingEntityType entity_type { get; set; }

        [DataMember]
        public string default_destination { get; set; }

        /// <summary>
        /// Stays null unless assigned; as a List it keeps both order and duplicates.
        /// </summary>
        [DataMember]
        public List<string> enum_items { get; set; }
    }

    [DataContract]
    public class DeleteFileStoreRuleSetEventData : EventData
    {
        /// <summary>
        /// -1 when built in code, and an int, whereas ImportPackageEventData refers to a rule set
        /// through the long file_store_rule_set_id, so ids beyond int range cannot be sent through
        /// this event.
        /// </summary>
        [DataMember]
        public int rule_set_id = -1;

        #region Constructors

        public DeleteFileStoreRuleSetEventData() : base()
        {
        }

        #endregion
    }

    [DataContract]
    public class EditActiveCheckoutRuleEventData : EventData
    {
        [DataMember]
        public List<ActiveCheckoutRule> checkout_rule;

        /// <summary>
        /// Pairs the rule list with an ActiveCheckoutRulesMode; RemoveActiveCheckoutRuleEventData
        /// carries the same list with no mode.
        /// </summary>
        [DataMember]
        public ActiveCheckoutRulesMode mode;

        #region Constructors

        public EditActiveCheckoutRuleEventData() : base()
        {
        }

        #endregion
    }

    /// <summary>
    /// None of the collections is initialized here, so any of links, sync_rules or
    /// settings_to_update that is not assigned is sent as null.
    /// </summary>
    [DataContract]
    public class EditFileServerEventData : EventData
    {
        [DataMember]
        public FileServerInfo info;

        [DataMember]
        public List<FileServerLink> links;

        [DataMember]
        public List<FileServerSyncRule> sync_rules;

        [DataMember]
        public Dictionary<string, string> settings_to_update;

        #region Constructors

        public EditFileServerEventData() : base()
        {
        }

        #endregion
    }

    [DataContract]
    public class EditWatchFoldersEventData : EventData
    {
        [DataMember]
        public List<WatchFolder> folders;

        [DataMember]
        public EntityID template_id;

        #region Constructors

        public EditWatchFoldersEventData() : base()
        {
        }

        #endregion

    }

    [DataContract]
    public class FindActiveDirectoryGroupsEventData : EventData
    {
        [DataMember]
        public string search_string;

        #region Constructors

        public FindActiveDirectoryGroupsEventData() : base()
        {
        }

        #endregion
    }

    [DataContract]
    public class GetCompanyLogoEventData : EventData
    {
        #region Constructors

        public GetCompanyLogoEventData() : base()
        {
        }

        #endregion
    }

    [DataContract]
    public class ModuleUserEnrolmentEventData : EventData
    {
        [DataMember]
        public System.Guid module;

        [DataMember]
        public List<EntityID> users;

        /// <summary>
        /// A single flag for the whole users list, so one event applies the same is_enrol value to
        /// every user it names.
        /// </summary>
        [DataMember]
        public bool is_enrol;

        #region Constructors

        public ModuleUserEnrolmentEventData() : base()
        {
        }

        #endregion
    }

    [DataContract]
    public class RemoveActiveCheckoutRuleEventData : EventData
    {
        [DataMember]
        public List<ActiveCheckoutRule> checkout_rule;

        #region Constructors

        public RemoveActiveCheckoutRuleEventData() : base()
        {
        }

        #endregion
    }

    [DataContract]
    public class RunFRSSynchronizationEventData : EventData
    {
        /// <summary>
        /// An int key, unlike the Guid server_id used by the log download and file server query
        /// events.
        /// </summary>
        [DataMember]
        public int server_id;

        [DataMember]
        public FRSSyncMode sync_mode;

        /// <summary>
        /// MinValue equals default(DateTime), so the value is the same whether the object is built
        /// in code or read back without this member.
        /// </summary>
        [DataMember]
        public System.DateTime date_time = System.DateTime.MinValue;

        #region Constructors

        public RunFRSSynchronizationEventData() : base()
        {
        }

        #endregion
    }

    [DataContract]
    public class SaveFileStoreRuleSetEventData : EventData
    {
        [DataMember]
        public FileStoreRuleSet rule_set;

        #region Constructors

        public SaveFileStoreRuleSetEventData() : base()
        {
        }

        #endregion
    }

    [DataContract]
    public class SetClientDataCleanerSettingsEventData : EventData
    {
        [DataMember]
        public DataCleanerSettings settings;

        #region Constructors

        public SetClientDataCleanerSettingsEventData() : base()
        {
        }

        #endregion
    }

    [DataContract]
    public class ReorderPredefinedChangeDescriptionEventData : EventData
    {
        /// <summary>
        /// The list position of each EntityID carries the new order, and a List keeps that order
        /// through serialization.
        /// </summary>
        [DataMember]
        public List<EntityID> new_order;

        [DataMember]
        public ChangeDescriptionType entity_type;

        #region Constructors

        public ReorderPredefinedChangeDescriptionEventData() : base()
        {
        }

        #endregion
    }

    [DataContract]
    public class EditFileStoreEventData : EventData
    {
        [DataMember]
        public long id;

        [DataMember]
        public bool is_primary;

        [DataMember]
        public string store_name;

        /// <summary>
        /// Starts empty so callers can add pairs straight away; keys are unique, so setting a key
        /// twice through the indexer keeps only the last value.
        /// </summary>
        [DataMember]
        public Dictionary<string, string> values = new Dictionary<string, string>();

        #region Constructors

        public EditFileStoreEventData() : base()
        {
        }

        #endregion
    }

    [DataContract]
    public class PurgeAttributeEventData : EventData
    {
        [DataMember]
        public EntityID attribute_id;

        #region Constructors

        public PurgeAttributeEventData() : base()
        {
        }

        #endregion
    }

    [DataContract]
    public class DeleteReportXSLTEventData : EventData
    {
        [DataMember]
        public EntityID format_id;

        #region Constructors

        public DeleteReportXSLTEventData() : base()
        {
        }

        #endregion
    }

    [DataContract]
    public class MigrateFileStoreEventData : EventData
    {
        /// <summary>
        /// Both ids are -1 when built in code and not assigned; a read without these members leaves
        /// them at 0.
        /// </summary>
        [DataMember]
        public long old_store = -1;

        [DataMember]
        public long new_store = -1;

        #region Constructors

        public MigrateFileStoreEventData() : base()
        {
        }

        #endregion
    }

    /// <summary>
    /// Value type of SetClientUpgradeEventData.file_info, one entry per Product; it is not an
    /// EventData.
    /// </summary>
    [DataContract]
    public class ClientUpgradeFile
    {
        [DataMember]
        public long upload_id;

        [DataMember]
        public string uri;

        [DataMember]
        public EntityID file_id;

        [DataMember]
        public UpgradeMode mode;

        [DataMember]
        public bool optional;
    }

    [DataContract]
    public class SetClientUpgradeEventData : EventData
    {
        /// <summary>
        /// Keyed by Product, so each product maps to at most one ClientUpgradeFile; it starts empty
        /// when built in code.
        /// </summary>
        [DataMember]
        public Dictionary<Data.Product, ClientUpgradeFile> file_info = new Dictionary<Data.Product, ClientUpgradeFile>();

        #region Constructors

        public SetClientUpgradeEventData() : base()
        {
        }

        #endregion
    }

    [DataContract]
    public class SetPersonalParentProjectEventData : EventData
    {
        [DataMember]
        public EntityID parent_project_id;

        #region Constructors
        public SetPersonalParentProjectEventData() : base()
        {
        }
        #endregion
    }

    [DataContract]
    public class TriggerConnectorEventData : EventData
    {
        [DataMember]
        public EntityID connectorID;

        /// <summary>
        /// The three readonly members are set only by the constructor, and connectorID is the only
        /// member still assignable afterwards.
        /// </summary>
        [DataMember]
        public readonly ConnectorRunType connector_run_type;

        [DataMember]
        public readonly List<ConnectorManualModeSetting> manual_mode_settings;

        [DataMember]
        public readonly bool use_client_logging;

        /// <summary>
        /// manual_mode_settings defaults to null and use_client_logging to false, so a caller can
        /// pass only the connector and run type; any list passed in is stored by reference.
        /// </summary>
        public TriggerConnectorEventData(EntityID connector,
            ConnectorRunType connector_run_type, 
            List<ConnectorManualModeSetting> manual_mode_settings = null, 
            bool use_client_logging = false)
        {
            this.connectorID = connector;
            this.connector_run_type = connector_run_type;
            this.manual_mode_settings = manual_mode_settings;
            this.use_client_logging = use_client_logging;
        }
    }

    [DataContract]
    public class UpdateReportXSLTEventData : EventData
    {
        [DataMember]
        public SimpleReportFormat format;

        [DataMember]
        public EntityID project_id;

        [DataMember]
        public string data;

        /// <summary>
        /// FileDetails only when built in code; a read without this member leaves the enum's zero
        /// value.
        /// </summary>
        [DataMember]
        public SimpleReportType type = SimpleReportType.FileDetails;

        #region Constructors

        public UpdateReportXSLTEventData() : base()
        {
        }

        #endregion
    }

    [DataContract]
    public class DeletePredefinedChangeDescriptionEventData : EventData
    {
        /// <summary>
        /// A set that starts empty, so adding the same EntityID twice keeps one entry, judged by
        /// EntityID equality.
        /// </summary>
        [DataMember]
        public HashSet<EntityID> desc_to_delete = new HashSet<EntityID>();

        #region Constructors

        public DeletePredefinedChangeDescriptionEventData() : base()
        {
        }

        #endregion
    }

    [DataContract]
    public class SetConnectorsEventData : EventData
    {
        [DataMember]
        public IList<ConnectorInfo> connectors;

        #region Constructors

        /// <summary>
        /// Stores the caller's IList reference unchanged, including null.
        /// </summary>
        public SetConnectorsEventData(IList<ConnectorInfo> connectors) : base()
        {
            this.connectors = connectors;
        }

        #endregion
    }

    [DataContract]
    public class EditPredefinedChangeDescriptionEventData : EventData
    {
        [DataMember]
        public PredefinedChangeDescription change_desc;

        #region Constructors

        public EditPredefinedChangeDescriptionEventData() : base()
        {
        }

        #endregion
    }
}
