/*
 * Describes a queued event and its nested sub-events: name, description, who queued it, when, a
 * GUID, whether it is running and which sub-event is active.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Contracts.Data {
	[DataContract]
	public class QueuedEventData {
		[DataMember]
		public string name;
		[DataMember]
		public string description;
		[DataMember]
		public DateTime queue_time_utc;
		[DataMember]
		public string queued_by;
		[DataMember]
		public Guid guid;
		[DataMember]
		public List<QueuedEventData> sub_events;
		/// <summary>
		/// Starts at -1, which is not a valid list index.
		/// </summary>
		[DataMember]
		public int active_sub_event = -1;
		[DataMember]
		public bool running;

		/// <summary>
		/// Not a DataMember; it returns the same list as sub_events.
		/// </summary>
		public List<QueuedEventData> SubEvents {
			get { return sub_events; }
		}
	}
}
