/*
 * Records that a subscriber, given by entity type and id, wants one event type from a source
 * entity, along with the id of whoever created the subscription and a display name for the
 * subscriber.
 */
using System.Reflection;
using System.Runtime.Serialization;

namespace Contracts.Data {
	[DataContract]
	[Obfuscation(Exclude = true, ApplyToMembers = true)]
	public class NotificationSubscription {

		[DataMember]
		public EntityID id;
		[DataMember]
		public EntityType event_source_type;
		[DataMember]
		public EntityID event_source_id;
		[DataMember]
		public UserNotificationEventType event_type;
		[DataMember]
		public EntityType subscriber_type;
		[DataMember]
		public EntityID subscriber_id;
		[DataMember]
		public EntityID created_by_id;
		[DataMember]
		public string friendly_subscriber_name;

	}
}
