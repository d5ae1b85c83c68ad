/*
 * Holds a company record as a serializable entity. Only members marked as data members are
 * serialized. The id_id and id_serverid accessors read the composite id, and rebuild it, one
 * component at a time. Equality and hashing follow the id, and the change tracker string is built
 * from the name and attributes only.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Contracts.Expressions.Properties;

namespace Contracts.Data
{
    [Serializable]
    [DataContract]
    [System.Reflection.Obfuscation(Exclude = true, ApplyToMembers = true)]
    [WorkflowCreateable("Company")]
    [WorkflowSettable("Company")]
    public class CompanyInfo : BaseEFEntity, IImportTarget, IHasAttributes, IChangeTrackable, ISynergyEntity
    {
        /// <summary>
        /// A new company starts with an empty creator id, an empty attribute list and both
        /// timestamps at the current UTC time; id stays null, so id_id and id_serverid read 0 until
        /// an id is assigned.
        /// </summary>
        public CompanyInfo()
        {
            created_by = new EntityID();
            attributes = new List<AttributeInfo>();
            create_date = DateTime.UtcNow;
            updated_date = DateTime.UtcNow;
        }

        [DataMember]
        public EntityID id { get; set; }
        /// <summary>
        /// Setting a component replaces id with a new EntityID that keeps the other two components,
        /// starting from a default EntityID when id is null.
        /// </summary>
        public long id_id { get { return id == null ? 0 : id.ID; } set { EntityID e = id ?? new EntityID(); id = new EntityID(value, e.ServerID, e.ServerGUID); } }
        public int id_serverid { get { return id == null ? 0 : id.ServerID; } set { EntityID e = id ?? new EntityID(); id = new EntityID(e.ID, value, e.ServerGUID); } }
        /// <summary>
        /// Type is fixed to Company and, having no DataMember attribute, is not serialized.
        /// </summary>
        public EntityType Type { get { return EntityType.Company; } }

        [DataMember]
        [PropertyExpression("Name")]
        public string name { get; set; }

        [DataMember]
        [PropertyExpression("CreatedBy", ReturnAs = typeof(ContactInfo))]
        public EntityID created_by { get; set; }

        [DataMember]
        [PropertyExpression("CreatedDate")]
        public DateTime create_date { get; set; }

        [DataMember]
        public DateTime updated_date { get; set; }

        [DataMember]
        public List<AttributeInfo> attributes { get; set; }

        [DataMember]
        public bool active { get; set; }

        public override string ToString()
        {
            // A null, empty or whitespace-only name gives an empty string; otherwise surrounding
            // whitespace is trimmed.
            if (String.IsNullOrWhiteSpace(this.name))
                return "";
            return name.Trim();
        }
        public override bool Equals(object obj)
        {
            CompanyInfo root = obj as CompanyInfo;
            // Null and objects that are not CompanyInfo never match; otherwise the result depends
            // entirely on how EntityID's == treats the two ids.
            if (root == null)
                return false;
            return root.id == this.id;
        }

        public override int GetHashCode()
        {
            // An unset id, or one whose ID is 0, falls back to the base class hash code.
            if (this.id != null && this.id.ID != 0)
                return this.id.GetHashCode();

            return base.GetHashCode();
        }

        public string ToChangeTrackerString()
        {
            // Only name and attributes feed this string, so a change to active or to the dates
            // alone leaves it unchanged.
            return ChangeTrackerHelper.GetFieldsString(this.name) + ChangeTrackerHelper.GetAttributesString(this.attributes);
        }
    }
}
