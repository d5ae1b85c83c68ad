/*
 * Defines payloads for timesheet entries: adding one from start and end times, description, job
 * and attributes; deleting one by id; updating one; or updating many together with a set of entry
 * ids to delete.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

using Contracts.Data;

namespace Contracts.Events.Timesheets
{
    [DataContract]
    public class AddTimesheetEntryEventData : EventData
    {
        [DataMember] public DateTime start_time;
        [DataMember] public DateTime end_time;
        [DataMember] public string description = "";
        [DataMember] public EntityID job_id;
        [DataMember] public AttributeValueCollection attribs;
    }

    [DataContract]
    public class DeleteTimesheetEntryEventData : EventData
    {
        [DataMember] public EntityID entry_id;
    }

    [DataContract]
    public class UpdateTimesheetEntriesEventData : EventData
    {
        [DataMember] public List<TimesheetChangeData> pending_updates;
        [DataMember] public HashSet<EntityID> updates_to_del;
    }

    /// <summary>
    /// Does not derive from EventData. It is the element type of pending_updates and has the same
    /// two members as UpdateTimesheetEntryEventData.
    /// </summary>
    [DataContract]
    public class TimesheetChangeData
    {
        [DataMember] public TimesheetEntry entry;
        [DataMember] public AttributeValueCollection attributes;
    }

    [DataContract]
    public class UpdateTimesheetEntryEventData : EventData
    {
        [DataMember] public TimesheetEntry entry;
        [DataMember] public AttributeValueCollection attributes;
    }

}
