/*
 * Serializable event payload carrying a constraint's numeric id, its name and its constraint text.
 */
using Contracts.Data;
using System.Runtime.Serialization;

namespace Contracts.Events.Attributes
{
	[DataContract]
	public class ConstraintEventData : EventData
	{
		[DataMember]
		public long id;

		[DataMember]
		public string name;

		[DataMember]
		public string constraint;
	}
}
