/*
 * Holds the same publishing options as a single-file publish, but for many files: file_ids maps
 * each file to a version, additional_files lists extra entries as strings, and send_email_as_me is
 * an extra flag.
 */
namespace Contracts.Events.Files
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    using Contracts.Data;

    [DataContract]
    public class PublishFilePackageEventData : EventData
    {
        /// <summary>
        /// Unlike emails, this dictionary and additional_files have no initializer and stay null
        /// until assigned. Each file can map to only one version.
        /// </summary>
        [DataMember]
        public Dictionary<EntityID, int> file_ids;
        [DataMember]
        public List<string> additional_files;
        /// <summary>
        /// Holds DateTime.MinValue when no expiry date has been set.
        /// </summary>
        [DataMember]
        public DateTime available_until = DateTime.MinValue;
        [DataMember]
        public bool send_email;
        [DataMember]
        public bool send_email_as_me;
        [DataMember]
        public string password = "";
        [DataMember]
        public bool include_password_in_email;
        [DataMember]
        public bool show_dl_page;
        [DataMember]
        public string display_name = "";
        [DataMember]
        public List<string> emails = new List<string>();
        [DataMember]
        public bool track_file;
        [DataMember]
        public bool track_contacts;
        [DataMember]
        public string description = "";
        [DataMember]
        public string additional_note = "";
        [DataMember]
        public List<PublishedFileNotification> notifications;

        /// <summary>
        /// This nullable id is null when no page id is given.
        /// </summary>
        [DataMember]
        public long? page_id;
    }
}
