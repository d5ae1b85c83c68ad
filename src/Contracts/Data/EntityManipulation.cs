/*
 * Defines a serializable entity record with id, name and type, linked to parent and child
 * entities; only members marked DataMember are carried by data-contract serialization.
 */
using Contracts;
using System.Xml.Serialization;
using System.Reflection;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Runtime.Serialization;

namespace Contracts.Data
{
	[Obfuscation(Exclude = true, ApplyToMembers = true)]
	[DataContract]
	public class InheritedEntity
	{
		[DataMember]
		public EntityID id {get;set;}
		[DataMember]
		public string Name { get; set; }
		[DataMember]
		public EntityType EntityType { get; set; }
		[DataMember]
		public InheritedEntity Parent { get; set; }
		/// <summary>
		/// Without DataMember, Child is skipped by data-contract serialization, so only the Parent
		/// link is carried.
		/// </summary>
		public InheritedEntity Child { get; set; }
	}
}
