/*
 * Serializable entry in a TD project's full history, recording who acted, when, what kind of
 * change it was, a description, the version number and the owning project's ID.
 */
using System;
using System.Runtime.Serialization;
using System.Reflection;

namespace Contracts.Data
{
	/// <summary>
	/// Entry in the entire history of a TD project.
	/// </summary>
	[DataContract]
	[Obfuscation(Exclude = true, ApplyToMembers = true)]
	public class TDProjectFullHistory {

		[DataMember]
		public String User {
			get;
			set;
		}

		[DataMember]
		public DateTime DateTime {
			get;
			set;
		}

		[DataMember]
		public String Type {
			get;
			set;
		}

		[DataMember]
		public String Description {
			get;
			set;
		}

		[DataMember]
		public int Version {
			get;
			set;
		}

		[DataMember]
		public EntityID TDProjectID {
			get;
			set;
		}

	}
}
