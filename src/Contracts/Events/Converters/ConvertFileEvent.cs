/*
 * Defines serializable payloads for file conversion: converting files in a folder with per-file
 * change data and resulting names, setting or removing automatic converters, and replacing the
 * list of file converters.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

using Contracts.Data;

namespace Contracts.Events.Converters
{
    [DataContract]
    public class ConvertFilesEventData : EventData
    {
        [DataMember] public EntityID folder_id;

        /// <summary>
        /// Both dictionaries start empty when built in code, but DataContractSerializer runs no
        /// initialisers when reading, so a received payload that omits them leaves them null.
        /// </summary>
        [DataMember] public Dictionary<EntityID, FileChangeData> file_changes = new Dictionary<EntityID, FileChangeData>();
        [DataMember] public Dictionary<EntityID, string> converted_names = new Dictionary<EntityID, string>();
        [DataMember] public long converter_id;
    }
    
    [DataContract]
    public class SetAutoConverterEventData : EventData
    {
        [DataMember] public AutoConverter converter;
    }

    [DataContract]
    public class RemoveAutoConvertersEventData : EventData
    {
        [DataMember] public List<EntityID> auto_converter_ids;
    }

    [DataContract]
    public class SetFileConvertersEventData : EventData
    {
        [DataMember] public List<Data.Converter> converters = new List<Data.Converter>();
    }
}
