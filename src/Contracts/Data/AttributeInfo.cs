/*
 * Defines custom attributes: an AttributeInfo describes a field (type, optional flag, enum
 * choices, input mask, auto-increment and visibility settings) and may hold one AttributeValue.
 * AttributeValue stores a raw object for simple types, while its subclasses keep contact or
 * company data in typed fields by overriding Value, and CreateNewValue picks the value class from
 * the AttributeType. The Copy family duplicates an attribute's definition and value, differing
 * only in what happens to the value and its value_id. AttributeEnumItem holds one enum choice, and
 * an enum value is resolved back to a display name through EnumValueDisplayName.
 */
using System.Collections.Generic;
using System;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;

namespace Contracts.Data
{
    [DataContract] [Serializable]
    [Obfuscation(ApplyToMembers = true, Exclude = true)]
    public class AttributeInfo : BaseEFEntity, IImportTarget, IChangeTrackable, ISynergyEntity
    {
        #region Private Fields

        /// <summary>
        /// Only the four scalar types; Enum is checked separately by IsPrimitiveOrEnum, and any
        /// other type such as YesNo, Contact or Address counts as non-primitive.
        /// </summary>
        private static readonly AttributeType[] primitive_types = new[]
                                                                      {
                                                                          AttributeType.String,
                                                                          AttributeType.Integer,
                                                                          AttributeType.Date,
                                                                          AttributeType.Real
                                                                      };

        #endregion

        #region Public Properties

        [DataMember]
        public AttributeType type;

        [DataMember]
        public bool optional;

        /// <summary>
        /// Attribute Enum
        /// </summary>
        [DataMember]
        public List<AttributeEnumItem> enum_items;

        /// <summary>
        /// Attribute value
        /// </summary>
        [DataMember]
        public AttributeValue value = null;

        [DataMember]
        public String description = "";

        [DataMember]
        public String input_mask = "";

        [DataMember]
        public bool read_only = false;

        [DataMember]
        public bool is_auto_increment;

        [DataMember]
        public int auto_increment_start = 1;

        [DataMember]
        public bool is_visible = true;

        [DataMember]
        public int order = 0;

        /// <summary>
        /// Marked IgnoreDataMember, so it is not serialized and Copy does not carry it over; a copy
        /// or a deserialized instance starts with false.
        /// </summary>
        [IgnoreDataMember]
        public bool changed;

        [DataMember]
        public AttributeConstraint visibility_constraint;

        [DataMember]
        public bool reprompt_on_change;

        [DataMember]
        public EntityID workflow_id;

        #endregion

        #region Public Methods

        /// <summary>
        /// Alias of id: both are DataMembers, so the same EntityID is written under two names, and
        /// setting either one changes the other.
        /// </summary>
        [DataMember]
        public EntityID attribute_id
        {
            get { return id; }
            set { id = value; }
        }

        [DataMember]
        public EntityID id { get; set; }

        /// <summary>
        /// Flattens id into its numeric part: reads 0 when id is null, and on set builds a new
        /// EntityID that keeps the current ServerID and ServerGUID, starting from a default
        /// EntityID when id is null; id_serverid below does the same for the server part.
        /// </summary>
        public long id_id
        {
            get
            {
                return (id != null) ? id.ID : 0;
            }
            set
            {
                EntityID x = id ?? new EntityID();

                id = new EntityID(value, x.ServerID, x.ServerGUID);
            }
        }

        public int id_serverid
        {
            get
            {
                return (id != null) ? id.ServerID : 0;
            }
            set
            {
                EntityID x = id ?? new EntityID();

                id = new EntityID(x.ID, value, x.ServerGUID);
            }
        }

        public EntityType Type
        {
            get { return EntityType.Attribute; }
        }

        [DataMember]
        public string name { get; set; }

        [DataMember]
        public string display_name { get; set; }

        // Useful helper for returning the attribute enum DISPLAY NAME value
        public string EnumValueDisplayName
        {
            // Returns null unless the attribute is an Enum holding a value. With no enum_items
            // loaded it falls back to the raw value as a string; otherwise it looks the item up by
            // enum_id first and then by matching value text, so a value carrying only the text
            // "High" still finds the item whose value is "High" and returns its display_name, or
            // null when neither matches.
            get
            {
                if (type != AttributeType.Enum || value == null)
                    return null;

                if (enum_items == null)
                    return (value == null || value.Value == null) ? null : value.Value.ToString();

                // find enum value by id (preferred)
                AttributeEnumItem item = enum_items.FirstOrDefault(i => i.enum_id == value.enum_id);

                // support operation on non-retrieved entities
                if (item == null && value.Value != null)
                {
                    // also support searching by the literal value
                    item = enum_items.FirstOrDefault(i => i.value == value.Value.ToString());
                }

                return item != null ? item.display_name : null;
            }
        }
        #endregion

        #region Public Functions
        /// <summary>
        /// Copies the attribute and then clears value_id, so the copy keeps the value's content but
        /// no longer carries the id of the value it came from.
        /// </summary>
        public AttributeInfo CopyWithNewValue()
        {
            var attrib = Copy();

            if (attrib.value != null)
                attrib.value.value_id = null;

            return attrib;
        }

        /// <summary>
        /// Copies the attribute and replaces any value with a fresh instance of the same runtime
        /// class made through its parameterless constructor, so an AttributeCompanyValue stays an
        /// AttributeCompanyValue but holds no company; a null value stays null.
        /// </summary>
        public AttributeInfo CopyWithNewEmptyValue()
        {
            var attrib = Copy();

            if (attrib.value != null)
                attrib.value = (AttributeValue)Activator.CreateInstance(attrib.value.GetType());

            return attrib;
        }

        /// <summary>
        /// Builds the copy field by field: the id gets a new EntityID with the same three parts,
        /// the value is duplicated through its virtual Copy, and enum_items, visibility_constraint
        /// and workflow_id are assigned by reference, so copy and original share the same enum list
        /// and constraint object.
        /// </summary>
        public AttributeInfo Copy()
        {
            AttributeInfo n = new AttributeInfo();
            n.attribute_id = null;

            if (attribute_id != null)
                n.attribute_id = new EntityID(attribute_id.ID, attribute_id.ServerID,
                                                      attribute_id.ServerGUID);
            n.description = description;
            n.input_mask = input_mask;
            n.name = name;
            n.display_name = display_name;
            n.enum_items = enum_items;
            n.optional = optional;
            n.type = type;
            n.reprompt_on_change = reprompt_on_change;
            n.is_auto_increment = is_auto_increment;
            n.auto_increment_start = auto_increment_start;
            n.visibility_constraint = visibility_constraint;
            n.workflow_id = workflow_id;
            n.order = order;
            n.read_only = read_only;
            n.is_visible = is_visible;

            if (value != null)
            {
                // AttributeValue.Copy does not carry value_id, so it is set here to keep the copy
                // tied to the same stored value; CopyWithNewValue clears it again.
                n.value = value.Copy();
                n.value.value_id = value.value_id;
            }
            else
            {
                n.value = null;
            }

            n.order = order;

            return n;
        }

        /// <summary>
        /// Same as Copy but drops the value, leaving only the definition.
        /// </summary>
        public AttributeInfo CopyWithoutValue()
        {
            var i = Copy();

            i.value = null;

            return i;
        }

        /// <summary>
        /// Gives "Due date (due_date)" when a display name is set, and just the name when
        /// display_name is empty or null.
        /// </summary>
        public override String ToString()
        {
            if (display_name == "" || display_name == null)
                return name;

            return display_name + " (" + name + ")";
        }
        #endregion
        

        #region IChangeTrackable Members

        /// <summary>
        /// Produces "name=value" for change tracking, with the literal text null when no value is
        /// held.
        /// </summary>
        public string ToChangeTrackerString()
        {
            return string.Format("{0}={1}",
                ChangeTrackerHelper.GetFieldsString(name),
                value == null ? "null" : value.ToChangeTrackerString());
        }

        #endregion

        /// <summary>
        /// True for Enum and for the four types in primitive_types, false for every other
        /// AttributeType.
        /// </summary>
        public bool IsPrimitiveOrEnum()
        {
            if (type == AttributeType.Enum)
                return true;

            foreach (AttributeType pt in primitive_types)
            {
                if (pt == type)
                    return true;
            }

            return false;
        }
    }


    [DataContract]
    [Obfuscation(ApplyToMembers = true, Exclude = true)]
    [Serializable]
    public class EntityAttributeInfo : AttributeInfo
    {
        /// <summary>
        /// Copy is inherited from AttributeInfo and builds a plain AttributeInfo, so a copy of this
        /// class loses owner_entity_id.
        /// </summary>
        [DataMember]
        public EntityID owner_entity_id;
    }


    /// <summary>
    /// Named constraint text with a numeric id; AttributeInfo and AttributeEnumItem each hold one
    /// as visibility_constraint.
    /// </summary>
    [Serializable]
    [DataContract]
    public class AttributeConstraint
    {
        [DataMember]
        public long id;

        [DataMember]
        public String constraint;

        [DataMember]
        public String name;
    }


    /// <summary>
    /// Holds the details for a single enum value    
    /// </summary>
    [Serializable]
    [DataContract]
    [Obfuscation(ApplyToMembers = true, Exclude = true)]
    public class AttributeEnumItem : IImportTarget, BaseEFEntity, ISynergyEntity
    {
        /// <summary>
        /// Alias of id, as on AttributeInfo; id_id and id_serverid below split and rebuild it the
        /// same way.
        /// </summary>
        [DataMember]
        public EntityID enum_id
        {
            get { return id; }
            set { id = value; }
        }

        [DataMember]
        public EntityID id { get; set; }

        public long id_id
        {
            get
            {
                return (id != null) ? id.ID : 0;
            }
            set
            {
                EntityID x = id ?? new EntityID();

                id = new EntityID(value, x.ServerID, x.ServerGUID);
            }
        }

        public int id_serverid
        {
            get
            {
                return (id != null) ? id.ServerID : 0;
            }
            set
            {
                EntityID x = id ?? new EntityID();

                id = new EntityID(x.ID, value, x.ServerGUID);
            }
        }

        public EntityType Type
        {
            get { return EntityType.AttributeEnumItem; }
        }

        [DataMember]
        public string value { get; set; }

        [DataMember]
        public string display_name { get; set; }

        [DataMember]
        public AttributeConstraint visibility_constraint;

        /// <summary>
        /// Gives "High [3]" when the display name is set and differs from the stored value,
        /// otherwise just the value, which may itself be null.
        /// </summary>
        public override string ToString()
        {
            if (!String.IsNullOrEmpty(display_name) && display_name != value)
                return display_name + " [" + value + "]";
            else
                return value;
        }
    }


    [Serializable]
    [DataContract] [KnownType(typeof(AttributeContactValue))]
    [KnownType(typeof(AttributeCompanyValue))]
    [KnownType(typeof(AttributeCoordinateValue))]
    [KnownType(typeof(AttributeYesNoValue))]
    [KnownType(typeof(AttributeAddressValue))]
    [KnownType(typeof(AttributeAutoIncValue))]
    [KnownType(typeof(AttributeValue))]
    [Obfuscation(ApplyToMembers = true, Exclude = true)]
    public class AttributeValue : IChangeTrackable
    {
        /// <summary>
        /// Neither this class's Copy nor its subclasses' carry value_id; callers that need it set
        /// it themselves, as AttributeInfo.Copy does.
        /// </summary>
        [DataMember]
        public EntityID value_id;

        /// <summary>
        /// Holds the value of this attribute
        /// The type of the value depends upon the type of the attribute:
        /// string, integer, real, datetime, bool, AttributeContactInfo, AttributeCompanyInfo
        /// </summary>
        [DataMember]
        private Object _value;

        /// <summary>
        /// For Enum attributes, the id of the chosen AttributeEnumItem; EnumValueDisplayName
        /// matches it against each item's enum_id.
        /// </summary>
        [DataMember]
        public EntityID enum_id;

        #region IChangeTrackable Members

        public string ToChangeTrackerString()
        {
            return ChangeTrackerHelper.GetFieldsString(Value);
        }
        #endregion

        /// <summary>
        /// Virtual so subclasses can keep their data in typed fields; in those subclasses the
        /// setter never touches _value, which stays null.
        /// </summary>
        public virtual object Value
        {
            set
            {
                _value = value;
            }
            get
            {
                return _value;
            }
        }

        /// <summary>
        /// Empty string when nothing is held, whereas AttributeCompanyValue returns the text null.
        /// </summary>
        public override String ToString()
        {
            if (Value == null)
                return "";

            return Value.ToString();
        }

        /// <summary>
        /// Shallow: the new value refers to the same object in Value, and value_id is not carried
        /// over.
        /// </summary>
        public virtual AttributeValue Copy()
        {
            return new AttributeValue()
            {
                enum_id = this.enum_id,
                Value = this.Value,
            };
        }

        /// <summary>
        /// Two null values count as equal and a null argument never does; otherwise the held
        /// objects are compared with Equals, so a boxed int 5 matches another int 5 but not a
        /// double 5.0.
        /// </summary>
        public virtual bool is_equal(AttributeValue v2)
        {
            if (v2 == null)
                return false;

            if (v2.Value == null && Value == null)
                return true;

            if (Value == null)
                return false;

            if (v2.Value == null)
                return false;

            return Value.Equals(v2.Value);
        }

        public AttributeValue()
        {
        }

        public AttributeValue(object val)
        {
            this.Value = val;
        }

        /// <summary>
        /// Chooses the value class from the attribute type: scalar and Enum types keep o as is,
        /// YesNo casts o to AttributeYesNo and fails if it is anything else, User and Contact share
        /// AttributeContactValue, and Coordinate, Address and Company get their own classes. Any
        /// type not listed throws an Exception naming the type.
        /// </summary>
        public static AttributeValue CreateNewValue(AttributeType t, object o)
        {
            AttributeValue v;

            switch (t)
            {
                case AttributeType.String:
                case AttributeType.Integer:
                case AttributeType.Real:
                case AttributeType.Date:
                case AttributeType.Enum:
                    // store as raw value
                    return new AttributeValue(o);

                case AttributeType.YesNo:

                    return new AttributeYesNoValue((AttributeYesNo)o);

                case AttributeType.User:
                case AttributeType.Contact:
                    v = new AttributeContactValue();
                    v.Value = o;
                    return v;

                case AttributeType.Coordinate:
                    v = new AttributeCoordinateValue();
                    v.Value = (o);
                    return v;

                case AttributeType.Address:
                    v = new AttributeAddressValue();
                    v.Value = (o);
                    return v;

                case AttributeType.Company:
                    v = new AttributeCompanyValue();
                    v.Value = o;
                    return v;
            }

            throw new Exception("Could not create attribute value for attribute type " + t.ToString() + ".");
        }
    }


    [Serializable]
    [DataContract]
    [Obfuscation(ApplyToMembers = true, Exclude = true)]
    public class AttributeContactValue : AttributeValue
    {
        [DataMember]
        private ContactInfo _contact_data;

        public AttributeContactValue()
            : base()
        {
        }

        public ContactInfo Contact
        {
            get { return _contact_data; }
            set { _contact_data = value; }
        }


        public override object Value
        {
            get
            {
                return _contact_data;
            }
            set
            {
                // Takes a ContactInfo directly or the contact_info of a UserInfo, which is how
                // User attributes end up stored; any other object, including null, leaves no
                // contact.
                if (value is ContactInfo)
                    _contact_data = value as ContactInfo;
                else if (value is UserInfo)
                    _contact_data = (value as UserInfo).contact_info;
                else
                    _contact_data = null;
            }
        }

        /// <summary>
        /// The copy shares the same ContactInfo object with the original and has no value_id.
        /// </summary>
        public override AttributeValue Copy()
        {
            AttributeContactValue val = new AttributeContactValue()
            {
                enum_id = this.enum_id,
                Value = this.Value
            };

            return val;
        }
    }


    [Serializable]
    [DataContract]
    [Obfuscation(ApplyToMembers = true, Exclude = true)]
    public class AttributeCompanyValue : AttributeValue
    {
        [DataMember]
        private CompanyInfo _company_data;

        public AttributeCompanyValue()
            : base()
        {
        }

        public CompanyInfo Company
        {
            get { return _company_data; }
            set { _company_data = value; }
        }


        public override object Value
        {
            get
            {
                return _company_data;
            }
            set
            {
                // as turns anything that is not a CompanyInfo into null instead of throwing.
                _company_data = value as CompanyInfo;
            }
        }

        public override string ToString()
        {
            if (_company_data == null)
                return "null";

            return _company_data.ToString();
        }

        public override AttributeValue Copy()
        {
            AttributeCompanyValue p = new AttributeCompanyValue();
            p.enum_id = enum_id;
            p.Value = Value;

            return p;
        }

        /// <summary>
        /// Equal only to another AttributeCompanyValue; when both hold companies it compares their
        /// id fields with ==, not the whole CompanyInfo objects.
        /// </summary>
        public override bool is_equal(AttributeValue v2)
        {
            AttributeCompanyValue cv = v2 as AttributeCompanyValue;

            if (cv == null)
                return false;

            if (Value == null && cv.Value == null)
                return true;

            if (Value == null)
                return false;

            if (cv.Value == null)
                return false;

            return (Company.id == cv.Company.id);
        }
    }
}
