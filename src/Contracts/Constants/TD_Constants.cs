namespace Contracts.Constants
{
    public static class CAD
    {
        /// <summary>
        /// A bare folder name with no separators, to be joined onto a base directory.
        /// </summary>
        public const string PLOT_STYLES_FOLDER_NAME = "CADPublishPlotStyles";

        /// <summary>
        /// Versioned help page address, V4 per its name. Keep it in one place so every caller opens
        /// the same page.
        /// </summary>
        public const string CAD_PUBLISH_HELP_PAGE_V4 = "https://support.example/knowledge/display/1S/12.0+CAD+Publishing";
    }


    /// <summary>
    /// Client names are used to see which client the lockserer is connected to
    /// Client names greater then 255 characters are reserved to use for send info to an admin application
    /// they cannot connect to the lockserver and are identified by starting with "Admin|"
    /// </summary>
    public static class ClientNames
    {
        /// <summary>
        /// Each name here is well under 255 characters (the longest is 39) and none starts with
        /// "Admin|", so all of them count as connecting clients.
        /// </summary>
        public const string EXPLORER = "oblazo Synergy";
        public const string SYNC_TOOL = "Synchronization Tool";
        public const string ADMINISTRATOR = "oblazo Synergy Administrator";
        public const string OUTLOOK = "Microsoft Outlook oblazo Synergy Plugin";
        public const string TD_MODEL = "oblazo Model";
        /// <summary>
        /// Fallback when a client cannot be identified. The value differs from every real client
        /// name above.
        /// </summary>
        public const string UNKNOWN = "Unknown";
        public const string COMMAND_LINE = "oblazo Synergy Command Line";
    }

    /// <summary>
    /// Sometimes we have a customer that wants to tweak certain setting, but doesn't need it as part of our normal oblazo syengry config
    /// Custom settings are still stored on the server just like the normal synergy settings however they are more tweakable and can allow for more error.
    /// Custom settings are only accesable by front-end developers and need a 12+ compiled version of synergy so the custom settings screen will appear
    /// You also need to know if you're connecting to a 12+ server, and thus have access to a button called 'Set Both.' 'Set Both' writes to the old and new setting storage methods so
    /// that 10/11 clients can take advantage of the setting.  You should do this anytime you are against a 12+ server and want to use a custom setting in a 10/11 client, becuase newly
    /// published 12+ versions will not read the old setting storage method.
    /// Please remove the setting using the 'Purge Setting' button when it is not needed
    /// custom settings are strings that are in string.empty if not set.
    /// 
    /// Here is a list of all the custom setting names so you can lookup what it is being used for
    /// </summary>
    public static class CustomSettingNames
    {
        /// <summary>
        /// Design Intent 
        /// Developer onl (not visible)
        /// gives permission to ignore the rule that a job must have a name and pair of code numbers.
        /// </summary>
        public const string IGNORE_JOB_NAMING_RULE = "CUSTOM_IgnoreJobNamingRule";

        /// <summary>
        /// Developer only (not visible)
        /// Allow users to select any folder for the watch folder
        /// </summary>
        public const string WATCH_FOLDER_DYNAMIC_MODE = "Custom_EnableWatchFolderDynamicMode";

        /// <summary>
        /// FileConvertNamingRuleBehaviour - value 
        /// Do not use in design intent to determine working of "skip all naming rules for input/output" in batch apps, as it is only used as a default. 
        /// The setting can be changed for a batch file if the button appears
        /// </summary>
        public const string CONVERSION_NAMING_RULE_BEHAVIOUR = "CUSTOM_Conversion_Naming_Rule_Behaviour";

        /// <summary>
        /// Show a button on duplicate file to toggle between old and new customisation modes in oblazo Model
        /// </summary>
        public const string SHOW_NEW_12DMODEL_CUSTOMISATION_MODE = "CUSTOM_ShowNew12dModelCustomisationMode";

        /// <summary>
        /// Hides the publish to PDF option in oblazo Model project customisation, which forces publish to DWF
        /// </summary>
        public const string HIDE_PUBLISH_TO_PDF = "Custom_HidePublishToPDF";

        /// <summary>
        /// Changes the buffer size when downloading or uploading files from web drops. In ints bytes. Default is 128000 bytes
        /// </summary>
        public const string WEB_DROP_BUFFER_SIZE = "CUSTOM_WebDropBufferSize";

        /// <summary>
        /// Sets the configured test email notification permissions to the old version. This will be replaced in a later version.
        /// </summary>
        public const string USE_OLD_REMINDER_PERMISSIONS = "CUSTOM_UseOldReminderPermissions";

        /// <summary>
        /// Tells oblazo Synergy to enforce a macro check when creating a replica job. If there are macros present we need to disable them. 
        /// </summary>
        public const string RUN_OFFICE_MACROS_ON_NEW = "CUSTOM_RunOfficeMacrosOnNew";

        /// <summary>
        /// Show the colour emails on web drop outputs
        /// </summary>
        public const string SHOW_WEB_DROP_COLOURS = "CUSTOM_ShowWebDropColours";


        /// <summary>
        /// Allows support for importing an exiting project package. Should only be used by internal staff unless explicitly instructed by oblazo Support
        /// </summary>
        public const string ALLOW_PACKAGED_PROJECT_REIMPORT = "CUSTOM_SupportImportingExistingProjects";

        /// <summary>
        /// Allows for output from the packaging tool to the storage tool. Should should be used with ALLOW_PACKAGED_PROJECT_REIMPORT
        /// </summary>
        public const string PACKAGE_IMPORT_SHARE_MAP_OUTPUT_FILE = "CUSTOM_oblazoSynergyShareMapFile";

        /// <summary>
        /// Keeps duplicate files rather then not creating a new history when publishing a file with no changes
        /// </summary>
        public const string CAD_PLUGIN_KEEP_DUPLICATE_FILE_BUG = "CUSTOM_CADPluginKeepDuplicateFiles";

        /// <summary>
        /// Allows the CAD Publisher to keep trackable xrefs that are unloaded. Normally, the CAD Publisher deletes this as they are not being used in the submitted file. This setting excludes unloaded xrefs from being deleted.
        /// </summary>
        public const string CAD_PUBLISH_KEEP_UNLOADED_XREFS = "CUSTOM_CADPublishKeepUnloadedXrefs";

        /// <summary>
        /// Allows the File Server to try the backup port (443) instead of the primary port (80). It is normally disabled to save time when using FRS
        /// </summary>
        public const string TRY_BACKUP_FRS_PORT = "CUSTOM_TryBackupFRSPort";

        /// <summary>
        /// Designed to download shares before they are needed, to speed up the process when first opening up a oblazo model project. Disabled by design.
        /// </summary>
        public const string DOWNLOAD_SHARES_AHEAD_OF_TIME = "CUSTOM_DownloadSharesAheadOfTime";

        /// <summary>
        /// Enables the improved share caching method. This allows the file server to keep the share cache in memory instead of having to load first from the drive
        /// </summary>
        public const string FORCE_IMPROVED_SHARE_CACHING = "CUSTOM_ForceImprovedShareCaching";

        /// <summary>
        /// Disables event tracking through Heap. Not receommended as they use it to determine metric reporting such as Active Users etc.
        /// </summary>
        public const string DISABLE_EVENT_TRACKING = "Custom_DisableEventTracking";
        
        /// <summary>
        /// The default binding address for the web server if not set. By default its "+" which is all addresses. But you can customize to be an invidiual Ip.
        /// </summary>
        public const string WEB_SERVER_BINDING = "CUSTOM_WebServerBindingAddress";
    }

    /// <summary>
    /// Constusts used externally for docmaangement by addons and TD Model. Do not change as this will change how it works. 
    /// </summary>
    public static class DocManagement
    {
        public const string DOCX_SRC_TEMPLATE_ID = "original_src_template";
        /// <summary>
        /// Kept as a string with braces, not a Guid, so it can be compared or written as text
        /// directly.
        /// </summary>
        public const string DOCX_FORMAT_ID = "{D5CDD505-2E9C-101B-9397-08002B2CF9AE}";
        public const string DOCX_CREATED_BY_SYNERGY_PROPERTY = "CreatedBy12dSynergy";
    }
    /// <summary>
    /// Names of environment variables consulted at run time. Each value is the variable name
    /// itself, not its setting.
    /// </summary>
    public static class EnvVariableNames
    {
        /// <summary>
        /// No longer need to use this as all TrustCustomImage customisations are now trusted by default.
        /// </summary>
        public const string TD_MODEL_TRUST_CUSTOMISATION_IMAGES = "oblazoSynergyTrustCustomImageFilesInUserFolders";
        /// <summary>
        /// use oblazo synergy old filename rule methods (Not recommended)
        /// </summary>
        public const string USE_OLD_NAMING_RULES = "oblazoSynergyUseOldProcessNamingRules";
        /// <summary>
        /// Very old method for starting word. Not in use any more
        /// </summary>
        public const string START_WORD_WITH_OLD_ARGS = "StartWordWithOldArgs";
        /// <summary>
        /// Overrides the default upload path for oblazo Synergy
        /// </summary>
        public const string FILE_SERVER_UPLOAD_PATH = "oblazoSynergyUploadPath";
        public const string SHOW_DEBUG_OPTIONS = "oblazoSynergyShowDebugOptions";
        /// <summary>
        /// Pretty useless as the method is already known from the backend
        /// </summary>
        public const string AZURE_BLOB_POLICY_TYPE = "oblazoSynergyAzureBlobRetryPolicyType";
        /// <summary>
        /// Linear retry settings, which apply when the policy type above selects the linear policy,
        /// as the names say. One is in seconds and the other is an attempt count.
        /// </summary>
        public const string AZURE_BLOB_LINEAR_BACKOFF_SECONDS = "oblazoSynergyAzureBlobLinearRetryBackoffSeconds";
        public const string AZURE_BLOB_LINEAR_MAX_ATTEMPTS = "oblazoSynergyAzureBlobLinearRetryMaxAttempts";
        /// <summary>
        /// Two variables, one per build target named in them, so each can point at its own
        /// location.
        /// </summary>
        public const string PROXY_DOC_MANAGER_PATH = "ProxyDocManagerV4";
        public const string PROXY_DOC_MANAGER_NET_48_PATH = "ProxyDocManagerNet48V4";
        /// <summary>
        /// Changes how fast oblazo synergy retries file operations. It up to oblazo Synergy where this is used and oblazo synergy applications can cache this and choose when to refresh it
        /// </summary>
        public const string FILE_OP_RETRY_TIME = "oblazoSynergyFileOpRetryTimeMS";
        public const string EMERGENCY_SKIP_FILE_CHANGES_PATH = "oblazoSynergySkipFileChangeList";
        /// <summary>
        /// Used any time oblazo Synergy attempts to connect and is failign with error "No network connection." with a stacktrace containing WaitForData
        /// </summary>
        public const string SOCKET_CONNECTION_PROBE_TIME = "oblazoSynergyDefaultProbeTimeout";
        /// <summary>
        /// Env Variable used to switch to new oblazo Model Cache Method. Applications can cache this but need to specify they can accept this variable
        /// </summary>
        public const string DOWNLOAD_SHARES_AT_OPEN = "oblazoSynergyDownloadSharesAtOpen";

        /// <summary>
        /// Installation path is used in oblazo Model version to specify where Synergy is located when the system cannot locate through registry.
        /// </summary>
        public const string INSTALLATION_PATH_X64 = "oblazoSynergyInstallationPath_x64";
        /// <summary>
        /// 32-bit counterpart of the x64 path above. Keep both so either build can find the install
        /// when the registry lookup fails.
        /// </summary>
        public const string INSTALLATION_PATH_X86 = "oblazoSynergyInstallationPath_x86";
    }

    /// <summary>
    /// Despite the class name, the value is the full user-facing sentence, so code matching on it
    /// must compare the whole text.
    /// </summary>
    public static class ErrorCodes
    {
        public const string EXPIRED_OR_INVALIDATED_LICENSE = "The oblazo Synergy license has expired or been invalidated. This operation is not available with an expired license.";
    }

    public static class ErrorMessages
    {
        public const string FOLDER_NOT_FOUND = "Cannot find the folder.";
    }

    /// <summary>
    /// Custom settings are strings, so a stored value of this enum is text. Renaming or renumbering
    /// members can break settings already saved.
    /// </summary>
    public enum FileConvertNamingRuleBehaviour
    {
        /// <summary>
        /// Normal is 0, so an unset or defaulted value means normal naming-rule handling.
        /// </summary>
        Normal,
        IgnoreNamingRules,
        KeepExistingCounterAndTimestamp
    }

    public static class FileStoreSettingNames
    {
        /// <summary>
        /// Each value is the key, and several differ from the constant names, e.g.
        /// DELTA_RETENTION_HOURS is stored as "CacheRetentionHours".
        /// </summary>
        public const string FILE_STORE_LOCATION = "FileStoreLocation";
        public const string FILE_STORE_MIN_SIZE_BEFORE_WARNING = "MinSizeBeforeWarning";
        /// <summary>
        /// Unit is days, by the key name. The retention setting below is in hours, so do not mix
        /// the two.
        /// </summary>
        public const string FILE_STORE_DISK_CACHING_DAYS = "CachingDays";
        public const string FILE_STORE_DELTA_RETENTION_HOURS = "CacheRetentionHours";
        public const string FILE_STORE_DELTA_FULL_VERSION_CUT_OFF = "FullVersionCutOff";
    }

    public static class Publishing
    {
        /// <summary>
        /// Used within synergy database to identify the default output template for a file. At the moment this only applies to browser pdfs and pptxs
        /// </summary>
        public const string DEFAULT_TEMPLATE_PLACEHOLDER = "Default";
    }

    /// <summary>
    /// Names of the default settings. These are depricated as a new file based settings method is used however the settings names are still used
    /// congregated here and used by:
    ///     Identity Connect
    ///     Admin Tool Backup (We still support backup from version 11)
    ///     
    /// We changed the encyrption to be file based so you can enter it manually, providing you have the same password as the site you backed up,
    /// This is encrypted with an old method.
    /// 
    /// Do not use, use constants from the service interface in the admintool or frontend GUIs.
    /// </summary>
    public static class SettingNames
    {
        /// <summary>
        /// Keys are matched by their text, so each value must stay as written, including casing.
        /// </summary>
        public const string GENERAL_STORAGE = "GeneralStorage";
        public const string TD_DEFAULT_CUSTOMISATION = "DefaultTDCustomisation";
        public const string TD_OBLAZO_MODEL_STORE_LOCATION = "oblazoModelStore";
        /// <summary>
        /// Depricated - used to prefetch the project names of referenced projects before downloading, however we have since changed the method and scrapped this approach
        /// </summary>
        public const string TD_REFERENCE_CHECK_FILES_IN_OBLAZO_MODEL_PROJECTS = "RefCheck12dModelFileContents";
        /// <summary>
        /// Depricated -- track when a user opened a project in more then 1 device. We removed this message as it caused hangs
        /// </summary>
        public const string TD_TRACK_MULTI_DEVICES_FOR_OBLAZO_SHARING = "TrackMultiDevicesFor12dSharing";
        /// <summary>
        /// Depricated- Excludes Job attributes from managed folders in oblazo Model. Only enabled by low level developers.
        /// </summary>
        public const string TD_EXCLUDE_JOB_ATTRIBUTES_FROM_MANAGED_FOLDERS = "ExcludeJobAttributesFromManagedFolders";
        public const string TD_CHECK_UNBOUND_SHARES_ON_OPEN = "CheckUnboundTDModelSharesOnOpen";
        public const string TD_DEFAULT_OFFLINE_LOCATION = "DefaultOfflineDataLocation";
        public const string OFFLINE_EXPORT_DEFAULT_BEHAVIOUR_OBLAZO_MODEL = "OfflineExportDefaultBehaviour";
        public const string OFFLINE_OTHER_TD_PROJECTS_DEFAULT = "OfflineOtherTDModelProjectsByDefault";
        public const string PACK_AND_GO_DEFAULT = "PackAndGoByDefault";
        public const string OPEN_WINDOWS_EXPLORER_AFTER_OFFLINE = "OpenWindowsExplorerAfterOffline";
        public const string OFFLINE_DATA_ALWAYS_DELETE_AFTER_CANCELLING_OFFLINE = "AlwaysDeleteOfflineData";
        /// <summary>
        /// Per-version config paths. The V11 key does not follow the V12/V14 pattern, so keys
        /// cannot be built from a version number.
        /// </summary>
        public const string V11_CONFIG_FILE_PATH = "Default12dModelEnvConfigFilePath";
        public const string V12_CONFIG_FILE_PATH = "V12ConfigFilePath";
        public const string V14_CONFIG_FILE_PATH = "V14ConfigFilePath";
        /// <summary>
        /// Keys spell Customisation while the constants spell CUSTOMIZATION. The key spelling is
        /// the one that matters.
        /// </summary>
        public const string TD_CUSTOMIZATION_SYNERGY_PATH = "SynergyPathCustomisation";
        public const string TD_CUSTOMIZATION_LOCAL_PATH = "LocalPathCustomisation";
        /// <summary>
        /// Setting counterpart of the download-shares-at-open environment variable. The two keys
        /// differ in text.
        /// </summary>
        public const string TD_DOWNLOAD_SHARES_AT_OPEN = "ShouldDownloadSharesAtOpen";
        /// <summary>
        /// Setting counterpart of the improved share caching custom setting, with a different key
        /// text.
        /// </summary>
        public const string TD_USE_IMPROVED_SHARE_CACHING = "UseImprovedShareCaching";
        /// <summary>
        /// Key text differs from the constant name: it speaks of allowing users to change the
        /// config.
        /// </summary>
        public const string TD_ENABLE_CONFIG_EVEN_IF_SET = "AllowUsersToChangeTDConfig";
        public const string MANAGED_FOLDER_DEFAULT_OFFLINE_LOCATION = "ManagedFolderDefaultOfflineDataLocation";
        public const string OFFLINE_EXPORT_DEFAULT_BEHAVIOUR_MANAGED_FOLDER = "OfflineExportDefaultBehaviourManagedFolder";
        /// <summary>
        /// The key also names TD projects, so this one setting covers both them and managed
        /// folders.
        /// </summary>
        public const string SKIP_NAMING_RULES_FOR_MANAGED_FOLDERS = "SkipNamingRulesForTDProjectsAndManagedFolders";
        public const string AUTO_ADD_OUTLOOK_COLS = "AutoAddOutlookColumns";
        public const string EMAIL_SUBMISSION_MODE = "EmailSubmissionMode";
        public const string CAD_LAYOUT_ATTRIBUTE_PREFIX = "CADLayoutAttributePrefix";
        public const string STANDARD_CAD_BLOCK_LOCATION = "StandardCADBlockLocation";
        public const string CAD_SKIP_IMPORT_DUPLICATE_LAYOUT_ATTRIB = "CADSkipImportDuplicateLayoutAttrib";
        public const string CAD_LAYOUT_TRACKING_MODE = "CADLayoutTrackingMode";
        public const string CAD_SYS_ADMIN_REQUIRED_FOR_CREATION = "CADSysAdminRequiredForLayoutAttributes";
        public const string CAD_LAYOUT_NAME_ATTRIB = "CADLayoutNameAttribute";
        public const string CAD_PUBLISH_INCLUDED_SHEET_TYPES = "CADPublishIncludedSheetTypes";
        public const string CAD_PLOT_STYLES_FOLDER = "CADPlotStylesFolder";
        /// <summary>
        /// Later keys use a dotted prefix. The dot and prefix are part of the key text.
        /// </summary>
        public const string CAD_FILE_EXTENSIONS_WITH_LAYOUT = "CAD.FileExtensionsWithLayout";
        public const string CAD_PUBLISH_SOLID_HATCH_TYPE = "CADPublish.SolidHatchType";
        public const string CAD_PUBLISH_GRADIENT_HATCH_TYPE = "CADPublish.GradientHatchType";
        public const string CAD_PUBLISH_OTHER_HATCH_TYPE = "CADPublish.OtherHatchType";
        public const string CAD_PUBLISH_HATCH_DPI = "CADPublish.HatchDPI";
        /// <summary>
        /// The long key spells out Managed Folders, TD Projects and Checked Out, which the constant
        /// abbreviates.
        /// </summary>
        public const string INCLUDE_MNG_FOLDERS_TD_PROJS_IN_CHKOUT_SEARCH_RESULTS = "IncludeManagedFoldersTDProjectsInCheckedOutSearchResults";
        public const string CREATE_FILE_FROM_OTHER_SKIPS_ATTRIBS = "CreateFileFromOtherSkipsAttributes";
        public const string DUPLICATE_ONLY_PROMPTS_MISSING_ATTRIBS = "DuplicateOnlyPromptsMissingAttributes";
        public const string RESOLVE_ATTRIBS_AS_DYNAMIC = "ResolveAttributesAsDynamic";
        public const string DRAG_DROP_FILE_BEHAVIOUR = "DragDropFileBehaviour";
        public const string NAMING_RULES_PROMPT_FOR_MULTIPLE = "PromptForMultipleFileNamingRules";
        public const string NAMING_RULES_ATTRIBUTE_VALUE_PRIORITY = "NamingRules.AttributeValuePriority";
        public const string NAMING_RULES_FREE_TEXT_PROMPT_BEHAVIOUR = "NamingRules.FreeTextPromptBehaviour";
        public const string DEFAULT_STATE_OR_REGION = "DefaultStateOrRegion";
        public const string DEFAULT_COUNTRY = "DefaultCountry";
        /// <summary>
        /// The casing of this value differs from the other default keys. Keep it exactly as
        /// written, since lookups use this text.
        /// </summary>
        public const string DEFAULT_SUBURB = "DefaulTSuburb";
        /// <summary>
        /// Separate switches for jobs and folders. Setting one does not imply the other.
        /// </summary>
        public const string ONLY_SYSTEM_ADMINS_CAN_PURGE_JOBS = "OnlySystemAdminsCanPurgeJobs";
        public const string ONLY_SYSTEM_ADMINS_CAN_PURGE_FOLDERS = "OnlySystemAdminsCanPurgeFolders";
        public const string JOB_CREATORS_GET_ADMIN_PERMISSIONS = "JobCreatorsGetAdminPermissions";
        /// <summary>
        /// This is deprecated, We need to log all file downloads to support oblazo Model 2.0 and we sent an option on the download request
        /// </summary>
        public const string LOG_ALL_FILE_DOWNLOADS = "LogAllFileDownloads";
        /// <summary>
        /// Setting key for metric tracking. The custom setting that disables event tracking is a
        /// separate key.
        /// </summary>
        public const string ENABLE_METRIC_TRACKING = "EnableMetricTracking";
        public const string USE_GROUP_CACHING = "UseGroupCaching";
        public const string IS_SYSTEM_ADMIN_GOD = "IsSysAdminGod";
        /// <summary>
        /// Database tuning keys: whether tuning is scheduled, whether the query cache is cleared,
        /// when it last ran, and which method is used.
        /// </summary>
        public const string SCHEDULED_DB_TUNE = "ScheduledDBTune";
        public const string DB_TUNE_CLEAR_QUERY_CACHE = "DBTuneClearQueryCache";
        public const string LAST_DB_TUNE = "LastDBTune";
        /// <summary>
        /// Deprecated - this uses the existing folder key table to bind the file-based structure of folders and jobs to an existing database one
        /// </summary>
        public const string FOLDER_TEMPLATE_JOB = "FolderTemplateJob";
        public const string DB_TUNE_METHOD = "DBTuneMethod";
        public const string DELETE_LOCAL_FILES_NOT_IN_SERVER = "DeleteLocalFilesNotInServer";
        public const string SHOW_ENUM_ITEM_DISPLAY_NAMES = "ShowEnumItemDisplayNames";

        /// <summary>
        /// Key wording differs from the constant name: it speaks of allowing unzipped sends rather
        /// than non-zipped emails.
        /// </summary>
        public const string ISSUE_ALLOW_NON_ZIPPED_EMAILS = "AllowSendingIssuedFilesUnzipped";
        /// <summary>
        /// Key omits the word Read. Use the value as written.
        /// </summary>
        public const string ISSUE_REQUEST_READ_RECEIPTS = "RequestIssueReceipts";

        public const string EXCLUDE_COLUMNS_WITHOUT_VALUES_ON_TRANSMITTAL = "ExcludeColumnsWithoutValuesOnTransmittal";

        public const string USE_TEMPLATE_JOB_FILE_STORAGE = "UseTemplateJobFileStorage";

        public const string MAP_REFS_ON_REPLICATION = "MapReferencesOnReplication";

        public const string BREAK_TEMPLATE_LINKS_FOR_NEW_JOBS = "BreakTemplateLinksForNewJobs";

        public const string ALLOW_CONTACTS_WITH_EMPTY_FIRST_NAME_AND_LAST_NAME = "AllowContactsWithEmptyFirstNameAndLastName";
    }
}
