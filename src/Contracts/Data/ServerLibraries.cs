/*
 * Serializable records for gadget and workflow libraries held on the server. The two classes share
 * the same identity, owner, timestamp and active fields and differ only in payload: gadgets versus
 * workflow activities and conditions. Their lists have no initializer, so they are null until
 * assigned.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Reflection;

// Disable visibility warning, probably safe
#pragma warning disable 3016

namespace Contracts.Data {
	[DataContract]
	[Obfuscation(Exclude = true, ApplyToMembers = true)]
	public class ServerGadgetLibrary  {
		[DataMember]
		public EntityID id;
		[DataMember]
		public string name;
		[DataMember]
		public EntityID user_id;
		[DataMember]
		public DateTime date_time;
		[DataMember]
		public bool active;
		[DataMember]
		public List<GadgetInfo> gadgets;
	}


	[DataContract]
	[Obfuscation(Exclude = true, ApplyToMembers = true)]
	public class ServerWorkflowLibrary {
		[DataMember]
		public EntityID id;
		[DataMember]
		public string name;
		[DataMember]
		public EntityID user_id;
		[DataMember]
		public DateTime date_time;
		[DataMember]
		public bool active;
		[DataMember]
		public List<WorkflowActivityInfo> activities;
		[DataMember]
		public List<WorkflowConditionInfo> conditions;
	}
}
