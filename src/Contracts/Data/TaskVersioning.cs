/*
 * Serializable record of one change to a task: who made it, what it was and when.
 */
namespace Contracts.Data
{
	using System;
	using System.Xml.XPath;
	using System.Runtime.Serialization;
	using System.Reflection;


	[DataContract]
	[Obfuscation( Exclude = true, ApplyToMembers = true )]
	public class TaskHistory
	{
		[DataMember]
		public ContactInfo contact_info;
		[DataMember]
		public string change_description;
		[DataMember]
		public DateTime change_date;
	}
}
