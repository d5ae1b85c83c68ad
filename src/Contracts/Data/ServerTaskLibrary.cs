/*
 * Groups a list of server tasks under a named library that has an id, an owning user id, a
 * timestamp, an active flag and a GUID. tasks stays null until it is set.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Contracts.Data
{
	[DataContract]
	[System.Reflection.Obfuscation(Exclude = true, ApplyToMembers = true)]
	public class ServerTaskLibrary
	{
		[DataMember]
		public EntityID id;

		[DataMember]
		public string name;

		[DataMember]
		public EntityID user_id;

		[DataMember]
		public DateTime date_time;

		[DataMember]
		public bool active;

		[DataMember]
		public List<ServerTask> tasks;

		[DataMember]
		public Guid guid;
	}
}
