/*
 * Requests a report by its Guid, with an extension string and script inputs; the entity variant
 * adds the id of the entity the report is generated for.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

using Contracts.Data;

namespace Contracts.Events
{
    [DataContract]
    public class GenerateReportEventData : EventData
    {
        [DataMember] public Guid report_guid;
        [DataMember] public string extension = "";
        [DataMember] public IEnumerable<ScriptInput> inputs;
    }

    [DataContract]
    public class GenerateEntityReportEventData : GenerateReportEventData
    {
        [DataMember] public EntityID entity_id;
    }
}
