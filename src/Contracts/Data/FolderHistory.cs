/*
 * Serializable record of one folder change: who made it, when, a description, the folder state it
 * produced and a version number.
 */
using System;
using System.Reflection;
using System.Runtime.Serialization;

namespace Contracts.Data
{
	[DataContract]
	[Obfuscation(Exclude = true, ApplyToMembers = true)]
	public class FolderHistory
	{
		[DataMember]
		public EntityID change_id;

		[DataMember]
		public ContactInfo contact_info;

		[DataMember]
		public string change_description;

		[DataMember]
		public DateTime change_date;

		[DataMember]
		public FolderState state;

		[DataMember]
		public long version;
	}
}
