/*
 * Pairs a start time with a count of minutes, which is zero by default.
 */
using System;
using System.Runtime.Serialization;

namespace Contracts.Data
{
	[DataContract]
	[System.Reflection.Obfuscation(Exclude = true, ApplyToMembers = true)]
	public class ServerTaskSchedule
	{
		[DataMember]
		public DateTime start_from;

		[DataMember]
		public int minutes = 0;
	}
}
