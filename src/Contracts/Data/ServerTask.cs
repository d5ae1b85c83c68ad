/*
 * Describes one server task: its identity, run state and timing. The field initializers apply only
 * to new instances; deserialization skips them, so missing members arrive as default values.
 */
using System;
using System.Runtime.Serialization;

namespace Contracts.Data
{
	[DataContract]
	[System.Reflection.Obfuscation(Exclude = true, ApplyToMembers = true)]
	public class ServerTask
	{
		[DataMember]
		public Guid guid;

		[DataMember]
		public string name;

		[DataMember]
		public string description;

		[DataMember]
		public bool is_running;

		[DataMember]
		public DateTime start_from = DateTime.MinValue;

		[DataMember]
		public TimeSpan repeat_time = TimeSpan.MinValue;

		[DataMember]
		public DateTime last_run = DateTime.MinValue;
	}
}
