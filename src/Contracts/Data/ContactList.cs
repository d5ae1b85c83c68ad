/*
 * Defines a contact list and the link rows that place contacts in a list. ContactList carries a
 * name, a creator, a project and attribute values, reports itself as the ContactList entity type,
 * and is marked as creatable and settable by workflows. ContactListContact is a pair of entity ids
 * that joins one list to one contact.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Contracts.Data
{
	[WorkflowCreateable("ContactList")]
	[WorkflowSettable("ContactList")]
	[DataContract]
	public class ContactList : IHasAttributes, IImportTarget, BaseEFEntity, IChangeTrackable, ISynergyEntity
	{
        /// <summary>
        /// created_by and project_id start as default EntityIDs rather than null, while attributes
        /// is left null.
        /// </summary>
        public ContactList()
        {
			created_by = new EntityID();
			project_id = new EntityID();
        }
		[DataMember]
		public EntityID id {get;set;}
		public long id_id
		{
			get { return (id != null) ? id.ID : 0; }
			set { var _id = id ?? new EntityID(); id = new EntityID(value, _id.ServerID, _id.ServerGUID); }
		}
		public int id_serverid
		{
			get { return (id != null) ? id.ServerID : 0; }
			set { var _id = id ?? new EntityID(); id = new EntityID(_id.ID, value, _id.ServerGUID); }
		}
        
		[DataMember]
        public string name {get;set;}
        
        [DataMember]
        public EntityID created_by {get;set;}
        
        [DataMember]
        public EntityID project_id {get;set;}

		/// <summary>
		/// Builds the change-detection text from the name and the attribute values only, so a
		/// change to created_by or project_id alone leaves it unchanged.
		/// </summary>
		public string ToChangeTrackerString()
		{
			return ChangeTrackerHelper.GetFieldsString(name)
				+ ChangeTrackerHelper.GetAttributesString(attributes);
		}

		[DataMember]
		public List<AttributeInfo> attributes 
		{
			get;
			set;
		}

		public EntityType Type { get { return EntityType.ContactList; } }
	}

	[DataContract]
	public class ContactListContact : BaseEFEntity, IImportTarget
	{
		/// <summary>
		/// Both link ids start as default EntityIDs, so neither is null on a fresh instance.
		/// </summary>
		public ContactListContact()
		{
			contact_list_id = new EntityID();
			contact_id = new EntityID();
		}
		[DataMember]
		public EntityID id { get; set; }
		public long id_id
		{
			get { return (id != null) ? id.ID : 0; }
			set { var _id = id ?? new EntityID(); id = new EntityID(value, _id.ServerID, _id.ServerGUID); }
		}
		public int id_serverid
		{
			get { return (id != null) ? id.ServerID : 0; }
			set { var _id = id ?? new EntityID(); id = new EntityID(_id.ID, value, _id.ServerGUID); }
		}

		[DataMember]
		public EntityID contact_list_id {get;set;}
		
		[DataMember]
        public EntityID contact_id {get;set;}

	}
}
