/*
 * Declares the event payload classes: each derives from EventData and carries the data one kind of
 * event needs. The DataContract and DataMember attributes mark the type and each field for
 * data-contract serialization. Fields are public and are set by whoever raises the event. Only
 * SendTestEmailEventData has a constructor, and it takes the recipient address.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ServiceModel;
using Contracts.Data;

namespace Contracts.Events
{
	[DataContract]
	public class SendTestEmailEventData : EventData
	{
		[DataMember]
        public string EmailAddress;
		/// <summary>
		/// This is the only constructor, so a test-email event cannot be built without the
		/// recipient address.
		/// </summary>
		public SendTestEmailEventData(string to)
		{
            EmailAddress = to;
		}
	}
	[DataContract]
    public class ManualGeocodeEventData : EventData
    {
		[DataMember]
		public Address Address;
    }
	[DataContract]
    public class DeleteManualGeocodeEventData : EventData
    {
		[DataMember]
		public Address Address;
		/// <summary>
		/// Sent alongside Address so the receiver can tell a request to remove one manual geocode
		/// from a broader cleanup.
		/// </summary>
		[DataMember]
		public bool CleanAll;
    }
	[DataContract]
	public class SetPermissionsEventData : EventData
	{
		[DataMember]
		public EntityType entity_type;
		[DataMember]
		public EntityID entity_id;
		[DataMember]
		public List<EntityPermission> changed_user_access;
		[DataMember]
		public List<EntityPermission> changed_group_access;
		[DataMember]
		public List<EntityPermission> changed_role_access;
		/// <summary>
		/// The deletions are held in HashSet collections keyed by EntityID, so an ID listed twice
		/// is removed only once.
		/// </summary>
		[DataMember]
		public HashSet<EntityID> deleted_group_access;
		[DataMember]
		public HashSet<EntityID> deleted_role_access;
		[DataMember]
		public HashSet<EntityID> deleted_user_access;


	}

    [DataContract]
    public class SetWebServerPageTemplateEventData : EventData
    {
		[DataMember]
		public WebServerPageInfo page_info;
    }

    [DataContract]
    public class RequestEntityEventData : EventData
    {
		[DataMember]
		public EntityID entity_id;
		[DataMember]
		public EntityType entity_type;
		[DataMember]
		public String reason;
    }

    [DataContract]
    public class TuneDBEventData : EventData
    {
		[DataMember]
		public DBTuneMethod method;
    }

	[DataContract]
	public class UpdateEmailTemplatesEventData : EventData
	{
		[DataMember]
		public List<EmailTemplate> templates;
		/// <summary>
		/// Integer keys of the templates to remove, held in a set so that repeated keys collapse
		/// into one.
		/// </summary>
		[DataMember]
		public HashSet<int> to_delete;
	}

	[DataContract]
	public class UpdateNotificationSubscriptionsEventData : EventData
	{
		[DataMember]
		public List<NotificationSubscription> notification_subscriptions_to_add;
		[DataMember]
		public List<NotificationSubscription> notification_subscriptions_to_remove;
	}

	[DataContract]
	public class EmailStampUpdateEventData : EventData
	{
		/// <summary>
		/// Initialized to empty collections so that a payload built with new can be filled with Add
		/// without null checks.
		/// </summary>
		[DataMember]
		public List<EmailStamp> new_stamps = new List<EmailStamp>();
		[DataMember]
		public List<EmailStamp> mod_stamps = new List<EmailStamp>();
		[DataMember]
		public HashSet<EntityID> del_stamps = new HashSet<EntityID>();
		[DataMember]
		public EmailSettings settings;
	}
}
