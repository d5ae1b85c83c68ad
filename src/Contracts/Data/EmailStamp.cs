/*
 * Describes one email stamp: its id, whether it is the default, the masks it applies to and the
 * stamp text.
 */
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.Serialization;

namespace Contracts.Data {
	[DataContract]
	[Obfuscation( Exclude = true, ApplyToMembers = true )]
	public class EmailStamp {

		#region Public members

		[DataMember]
		public bool is_default;
		[DataMember]
		public EntityID stamp_id;
		/// <summary>
		/// masks and stamp start non-null in objects built in code, so callers can add to them
		/// directly.
		/// </summary>
		[DataMember]
		public List<string> masks = new List<string>();
		[DataMember]
		public string stamp = "";

		#endregion
	}
}
