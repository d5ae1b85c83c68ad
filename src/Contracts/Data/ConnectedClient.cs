/*
 * Describes one connected client session as a serializable record: the user, the app and license
 * module in use, the pool, and since when it has been connected.
 */
using System;
using System.Net.Sockets;
using System.Reflection;
using System.ServiceModel;
using System.Runtime.Serialization;

namespace Contracts.Data {
	#pragma warning disable 0649
	/// <summary>
	/// Warning 0649 (field never assigned) is silenced around this class because no code here
	/// assigns its fields; deserialization or callers set them.
	/// </summary>
	[DataContract]
	[Obfuscation(Exclude = true, ApplyToMembers = true)]
	public class ConnectedClient {
		[DataMember]
		public EntityID user_id;
		[DataMember]
		public string user_name;
		[DataMember]
		public string app_name;
		[DataMember]
		public string active_event;
		[DataMember]
		public bool inactive;
		[DataMember]
		public DateTime connected_since;
		[DataMember]
		public string ip_address;
		[DataMember]
		public Guid session_id;
		[DataMember]
		public LicenseModule module;
		[DataMember]
		public string version;
		[DataMember]
		public LicensePool license_pool;
	}
	#pragma warning restore 0649
}
