/*
 * Defines payloads to create, edit and delete a web file drop. Create targets a folder, and edit
 * targets an existing drop by id. Both carry the same settings for display name, allowed
 * extensions, size limit, contacts, expiry, attributes, notifications, page ids, description,
 * create mode and password.
 */
using System;
using System.Collections.Generic;

using System.Runtime.Serialization;

using Contracts.Data;

namespace Contracts.Events.WebFileServer
{
    [DataContract]
    public class EditWebFileDropEventData : EventData
    {
        [DataMember] public EntityID drop_id;

        [DataMember] public string description = "";
        /// <summary>
        /// Nullable, so a payload can carry no expiry at all; the page ids below are nullable in
        /// the same way.
        /// </summary>
        [DataMember] public DateTime? utc_expiry;
        [DataMember] public WebFileDropCreateMode create_mode = WebFileDropCreateMode.New_Folder;

        [DataMember] public string display_name;
        [DataMember] public List<string> extensions;
        [DataMember] public int max_size;

        [DataMember] public bool close_after_drop;
        [DataMember] public List<EntityID> contacts;
        /// <summary>
        /// Tokens travel as two Guid lists, one to open and one to close, and appear only in the
        /// edit payload.
        /// </summary>
        [DataMember] public List<Guid> tokens_to_open;
        [DataMember] public List<Guid> tokens_to_close;

        [DataMember] public string password = "";
        /// <summary>
        /// Because password starts as an empty string, its value alone does not show whether a
        /// caller set it, so this separate flag is carried alongside it.
        /// </summary>
        [DataMember] public bool password_changed;

        [DataMember] public List<AttributeInfo> attributes;
        [DataMember] public List<FileDropNotification> notifications;

        [DataMember] public long? main_page_id;
        [DataMember] public long? describe_page_id;
        [DataMember] public long? success_page_id;

    }


    [DataContract]
    public class CreateWebFileDropEventData : EventData
    {
        [DataMember] public EntityID folder_id;
        [DataMember] public string display_name;
        [DataMember] public List<string> extensions;
        [DataMember] public int max_size;

        [DataMember] public bool close_after_drop;
        [DataMember]  public List<EntityID> contacts;
        [DataMember]  public DateTime? utc_expiry;

        [DataMember] public List<AttributeInfo> attributes;
        [DataMember] public List<FileDropNotification> notifications;

        [DataMember] public long? main_page_id;
        [DataMember] public long? describe_page_id;
        [DataMember] public long? success_page_id;

        [DataMember] public string description = "";
        [DataMember] public WebFileDropCreateMode create_mode = WebFileDropCreateMode.New_Folder;

        [DataMember] public string password = "";
    }

    [DataContract]
    public class DeleteWebFileDropEventData : EventData
    {
        [DataMember] public EntityID web_drop_id;
    }
}
