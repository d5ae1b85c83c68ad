/*
 * Describes a package by its name and owner, with integer counts per key in stats. Until assigned,
 * date_added holds the UTC time the object was created and guid holds Guid.Empty.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.Serialization;

namespace Contracts.Data
{
	[DataContract]
   [Obfuscation(Exclude = true, ApplyToMembers = true)]
	public class PackageData
	{
		[DataMember]
		public string name;
		[DataMember]
		public EntityID owner_id;
		[DataMember]
		public ContactInfo owner_info;
		[DataMember]
		public DateTime date_added = DateTime.UtcNow;
		[DataMember]
		public Guid guid = Guid.Empty;
		[DataMember]
		public Dictionary<string, int> stats = new Dictionary<string, int>();
	}
}
