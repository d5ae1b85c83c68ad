/*
 * Serializable settings that pair a stamp source type with the display and string forms of a stamp
 * attribute and a list of attribute IDs.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Reflection;

namespace Contracts.Data
{
   [Obfuscation(Exclude = true)]
	[DataContract]
	public class EmailSettings
	{
		[DataMember]
		public EmailStampSourceType source_type;
		[DataMember]
		public string email_stamp_attrib_display;
		[DataMember]
		public string email_stamp_attrib_string;
		[DataMember]
		public List<EntityID> attrib_stamp_ids = new List<EntityID>();
	}
}
