/*
 * Defines the data-contract objects that carry addresses, coordinates, typed attribute values, CAD
 * layouts, checkouts, connection logs and connector settings between parts of the program. The
 * attribute value classes each wrap one payload (an Address, a Coordinate or a yes/no enum) and
 * expose it through the overridden Value property, which their Copy and is_equal members rely on.
 * Most entity classes share one id pattern: a nullable EntityID id plus id_id and id_serverid
 * accessors that read 0 when id is null and rebuild a whole new EntityID when written.
 * ChangeTrackerHelper turns field lists and attribute lists into flat strings for change tracking.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Text;

namespace Contracts.Data
{

    #region DTOs

    /// <summary>
    /// Postal address with an optional geocoded point and search parameters. Only the six text
    /// fields take part in IsEmpty, tab formatting and equality; the point and search fields are
    /// used only by ToString.
    /// </summary>
    [Serializable]
    [DataContract]
    public class Address
    {
        [Contracts.Expressions.Properties.PropertyExpression("Address1")]
        [DataMember]
        public string address1;

        [Contracts.Expressions.Properties.PropertyExpression("Address2")]
        [DataMember]
        public string address2;

        [Contracts.Expressions.Properties.PropertyExpression("StateOrRegion")]
        [DataMember]
        public string state;

        [Contracts.Expressions.Properties.PropertyExpression("Postcode")]
        [DataMember]
        public string postcode;

        [Contracts.Expressions.Properties.PropertyExpression("Country")]
        [DataMember]
        public string country;

        [Contracts.Expressions.Properties.PropertyExpression("Suburb")]
        [DataMember]
        public string suburb;

        /// <summary>
        /// Nullable so that "not geocoded" differs from a real 0.0; ToString uses the pair only
        /// when both latitude and longitude have values.
        /// </summary>
        [DataMember]
        public double? geocoded_latitude;

        [DataMember]
        public double? geocoded_longitude;

        ///<summary>
        ///used when searching in addresses
        ///</summary>
        [DataMember]
        public string search_wkt = "";

        ///<summary>
        ///used when searching in addresses
        ///</summary>
        [DataMember]
        public bool search_is_metric = true;

        ///<summary>
        /// Searching within x number of metres/km of a point
        ///</summary>
        [DataMember]
        public double search_distance;

        #region Helpers

        /// <summary>
        /// Only the six text fields are checked, and whitespace-only text counts as blank, so an
        /// address holding just coordinates or search_wkt still reports empty.
        /// </summary>
        public bool IsEmpty { get { if (!string.IsNullOrWhiteSpace(address1)) { return false; } if (!string.IsNullOrWhiteSpace(address2)) { return false; } if (!string.IsNullOrWhiteSpace(state)) { return false; } if (!string.IsNullOrWhiteSpace(postcode)) { return false; } if (!string.IsNullOrWhiteSpace(country)) { return false; } if (!string.IsNullOrWhiteSpace(suburb)) { return false; } return true; } }

        /// <summary>
        /// Joins the non-blank parts with ", " in the order address1, address2, suburb, state,
        /// postcode, country, search_wkt, which is not the field declaration order. For example,
        /// address1 "1 Main St", suburb "Town" and country "AU" give "1 Main St, Town, AU".
        /// </summary>
        public override string ToString()
        {
            var ret = new StringBuilder();
            if (!string.IsNullOrWhiteSpace(address1))
                ret.Append(address1);
            if (!string.IsNullOrWhiteSpace(address2))
            {
                // The separator is added only once something is already in the builder, so a blank
                // address1 never leaves a leading comma.
                if (ret.Length > 0) ret.Append(", ");
                ret.Append(address2);
            }
            if (!string.IsNullOrWhiteSpace(suburb))
            {
                if (ret.Length > 0) ret.Append(", ");
                ret.Append(suburb);
            }
            if (!string.IsNullOrWhiteSpace(state))
            {
                if (ret.Length > 0) ret.Append(", ");
                ret.Append(state);
            }
            if (!string.IsNullOrWhiteSpace(postcode))
            {
                if (ret.Length > 0) ret.Append(", ");
                ret.Append(postcode);
            }
            if (!string.IsNullOrWhiteSpace(country))
            {
                if (ret.Length > 0) ret.Append(", ");
                ret.Append(country);
            }
            if (!string.IsNullOrWhiteSpace(search_wkt))
            {
                if (ret.Length > 0) ret.Append(", ");
                ret.Append(search_wkt);
            }
            // The coordinate text is a fallback used only when no text part was appended, and
            // longitude is printed before latitude. With search_distance 5, longitude 151.2 and
            // latitude -33.9 the result is "Within 5 km of (151.2, -33.9)". The unit text is
            // always km; search_is_metric is not read here.
            if (geocoded_longitude.HasValue && geocoded_latitude.HasValue && ret.Length == 0)
            {
                if (search_distance != 0.0)
                    ret.Append("Within " + search_distance + " km of (" + geocoded_longitude.Value + ", " + geocoded_latitude.Value + ")");
                else
                    ret.Append("(" + geocoded_longitude.Value + ", " + geocoded_latitude.Value + ")");
            }
            // An address with no text parts and no complete coordinate pair yields an empty
            // string.
            return ret.ToString();
        }

        ///<summary>
        ///Parse (tab delimited method)
        ///</summary>
        public static Address FromTabString(string str)
        {
            // Fields are filled by position in the order address1, address2, suburb, state,
            // postcode, country, which matches ToTabString, so the two form a round trip.
            var a = new Address();

            // A null str throws from Split. An empty string splits into one empty element, so
            // address1 becomes "" and the rest stay null.
            var ss = str.Split('\t');

            // Missing trailing columns leave their fields null, and any columns past the sixth are
            // ignored.
            if (ss.Length >= 1) a.address1 = ss[0];
            if (ss.Length >= 2) a.address2 = ss[1];
            if (ss.Length >= 3) a.suburb = ss[2];
            if (ss.Length >= 4) a.state = ss[3];
            if (ss.Length >= 5) a.postcode = ss[4];
            if (ss.Length >= 6) a.country = ss[5];

            return a;
        }

        ///<summary>
        ///Format (tab delimited method)
        ///</summary>
        public string ToTabString()
        {
            // string.Format writes null fields as empty text, so a null field read back through
            // FromTabString comes back as "" rather than null.
            return string.Format("{0}\t{1}\t{2}\t{3}\t{4}\t{5}", address1, address2, suburb, state, postcode, country);
        }

        /// <summary>
        /// Compares the six text fields with the current culture, ignoring case, so "MAIN ST"
        /// matches "main st". Two nulls are equal, but null and "" are not. Coordinates and search
        /// fields are not compared.
        /// </summary>
        public bool is_equal(Address a2)
        {
            if (a2 == null)
                return false;

            if (string.Compare(this.address1, a2.address1, true) != 0) return false;
            if (string.Compare(this.address2, a2.address2, true) != 0) return false;
            if (string.Compare(this.suburb, a2.suburb, true) != 0) return false;
            if (string.Compare(this.state, a2.state, true) != 0) return false;
            if (string.Compare(this.country, a2.country, true) != 0) return false;
            if (string.Compare(this.postcode, a2.postcode, true) != 0) return false;

            return true;
        }

        public override bool Equals(object obj)
        {
            // A null or non-Address argument becomes null through the as cast, and is_equal
            // returns false for it.
            return is_equal(obj as Address);
        }

        public override int GetHashCode()
        {
            // Hashes only address1, with the same culture-aware, case-ignoring comparison that
            // is_equal uses. Addresses that is_equal treats as the same therefore always share a
            // hash code. Null is hashed as "".
            return StringComparer.CurrentCultureIgnoreCase.GetHashCode(address1 ?? "");
        }

        /// <summary>
        /// Writes labelled parts: address1 and address2 merge into one street_address value, then
        /// suburb, state, postcode and country follow. For example, address1 "1 Main St", address2
        /// "Unit 2" and postcode "2000" give "street_address:1 Main St, Unit 2, postcode:2000".
        /// Coordinates and search fields are left out.
        /// </summary>
        public string ToKeyValueString()
        {
            var ret = new StringBuilder();
            string street_address = "";
            if (!string.IsNullOrWhiteSpace(address1))
                street_address = address1;
            if (!string.IsNullOrWhiteSpace(address2))
            {
                // The check is on street_address rather than ret, because the street label has not
                // been written yet at this point.
                if (!string.IsNullOrWhiteSpace(street_address)) street_address += ", ";
                street_address += address2;
            }
            if (!string.IsNullOrWhiteSpace(street_address))
            {
                ret.Append("street_address:");
                ret.Append(street_address);
            }
            if (!string.IsNullOrWhiteSpace(suburb))
            {
                if (ret.Length > 0) ret.Append(", ");
                ret.Append("suburb:");
                ret.Append(suburb);
            }
            if (!string.IsNullOrWhiteSpace(state))
            {
                if (ret.Length > 0) ret.Append(", ");
                ret.Append("state:");
                ret.Append(state);
            }
            if (!string.IsNullOrWhiteSpace(postcode))
            {
                if (ret.Length > 0) ret.Append(", ");
                ret.Append("postcode:");
                ret.Append(postcode);
            }
            if (!string.IsNullOrWhiteSpace(country))
            {
                if (ret.Length > 0) ret.Append(", ");
                ret.Append("country:");
                ret.Append(country);
            }
            return ret.ToString();
        }

        #endregion
    }

    /// <summary>
    /// Attribute value whose payload is an Address. Value and Address both read and write the same
    /// _address field.
    /// </summary>
    [Serializable]
    [DataContract]
    [Obfuscation(Exclude = true, ApplyToMembers = true)]
    public class AttributeAddressValue : AttributeValue
    {
        [DataMember]
        private Address _address;

        #region DTO Methods

        public AttributeAddressValue() { }

        public Address Address { get { return _address; } set { _address = value; } }
        /// <summary>
        /// The setter uses an as cast, so assigning anything other than an Address stores null
        /// instead of throwing.
        /// </summary>
        public override object Value { get { return _address; } set { _address = value as Address; } }

        #endregion

        #region Helpers

        /// <summary>
        /// Returns "No address" for a null payload; otherwise uses Address.ToString, which may
        /// itself be empty.
        /// </summary>
        public override string ToString() { if (_address == null) { return "No address"; } return _address.ToString(); }

        /// <summary>
        /// The copy receives the same Address instance through Value, so later edits to that
        /// address are seen by both the original and the copy.
        /// </summary>
        public override AttributeValue Copy() { return new AttributeAddressValue { enum_id = enum_id, Value = Value }; }

        /// <summary>
        /// A value of another subclass is never equal. Two null payloads are equal and one null
        /// payload is unequal; otherwise the six-field, case-ignoring Address comparison decides.
        /// </summary>
        public override bool is_equal(AttributeValue v2)
        {
            var v3 = v2 as AttributeAddressValue;
            if (v3 == null) return false;

            if (Value == null && v3.Value == null)
                return true;
            if (Value == null || v3.Value == null)
                return false;
            return (this.Address.is_equal(v3.Address));
        }

        #endregion
    }

    /// <summary>
    /// Point given as x and y, with the same search fields as Address.
    /// </summary>
    [Serializable]
    [DataContract]
    [Obfuscation(Exclude = true, ApplyToMembers = true)]
    public class Coordinate
    {
        [DataMember]
        public double x;

        [DataMember]
        public double y;

        ///<summary>
        ///used when searching in addresses
        ///</summary>
        [DataMember]
        public string search_wkt = "";

        ///<summary>
        ///used when searching in addresses
        ///</summary>
        [DataMember]
        public bool search_is_metric = true;

        ///<summary>
        /// Searching within x number of metres/km of a point
        ///</summary>
        [DataMember]
        public double search_distance;

        #region CLR

        public Coordinate() { }

        public Coordinate(double x, double y) { this.x = x; this.y = y; }

        #endregion

        #region Helpers

        /// <summary>
        /// search_wkt wins when it is non-blank; otherwise a nonzero search_distance adds the
        /// "Within ... km" prefix; otherwise the plain pair is shown. For example, x 1, y 2 and
        /// distance 0 give "(1, 2)".
        /// </summary>
        public override string ToString()
        {
            if (!string.IsNullOrWhiteSpace(search_wkt))
                return search_wkt;

            if (search_distance != 0.0)
                return "Within " + search_distance + " km of (" + x + ", " + y + ")";

            return "(" + x + ", " + y + ")";
        }

        /// <summary>
        /// Compares only x and y with double.Equals, so NaN matches NaN; the search fields and
        /// byte_data are ignored. This method is not an override of Equals.
        /// </summary>
        public bool is_equal(Object obj)
        {
            if (obj == null) return false;
            var coord = obj as Coordinate;
            if (coord == null) return false;

            return x.Equals(coord.x) && y.Equals(coord.y);
        }

        #endregion

        /// <summary>
        /// Has no DataMember attribute, so data-contract serialization leaves it out.
        /// </summary>
        public byte[] byte_data;
    }

    /// <summary>
    /// Attribute value whose payload is a Coordinate, stored in _coordinate and reached through
    /// both Coordinate and Value.
    /// </summary>
    [Serializable]
    [DataContract]
    [Obfuscation(Exclude = true, ApplyToMembers = true)]
    public class AttributeCoordinateValue : AttributeValue
    {
        [DataMember]
        private Coordinate _coordinate;

        #region DTO Methods

        public AttributeCoordinateValue() { }

        public Coordinate Coordinate { get { return _coordinate; } set { _coordinate = value; } }
        /// <summary>
        /// As with the address value, a non-Coordinate assignment becomes null through the as cast.
        /// </summary>
        public override object Value { get { return _coordinate; } set { _coordinate = value as Coordinate; } }

        #endregion

        #region Helpers

        /// <summary>
        /// A null payload is shown as the literal text "null".
        /// </summary>
        public override string ToString() { if (_coordinate == null) { return "null"; } return _coordinate.ToString(); }

        /// <summary>
        /// The copy shares the same Coordinate instance as the original.
        /// </summary>
        public override AttributeValue Copy() { return new AttributeCoordinateValue { enum_id = enum_id, Value = Value }; }

        public override bool is_equal(AttributeValue v2)
        {
            var v3 = v2 as AttributeCoordinateValue;
            if (v3 == null) return false;

            // These checks cover both-null (equal) and one-null (unequal), so the x/y comparison
            // below only runs when both coordinates exist.
            if (Value == null && v3.Value == null)
                return true;
            if (Value != null && v3.Value == null)
                return false;
            if (Value == null && v3.Value != null)
                return false;

            // double.CompareTo returns 0 for two NaNs as well as for equal numbers, so the result
            // matches Coordinate.is_equal.
            return (this.Coordinate.x.CompareTo(v3.Coordinate.x) == 0 && this.Coordinate.y.CompareTo(v3.Coordinate.y) == 0);
        }

        #endregion
    }

    /// <summary>
    /// Attribute value that marks an auto-increment attribute; it adds no payload field of its own.
    /// </summary>
    [DataContract]
    public class AttributeAutoIncValue : AttributeValue
    {
        #region DTO Methods

        public AttributeAutoIncValue() { }

        /// <summary>
        /// Always true. It is sent to JSON as "is_auto_increment" through the Newtonsoft attribute,
        /// but it has no DataMember, so data-contract serialization leaves it out.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("is_auto_increment")]
        public bool IsAutoIncrement { get { return true; } }

        #endregion

        #region Helpers

        public override AttributeValue Copy()
        {
            // Only Value is carried over here; enum_id is not set on the copy.
            return new AttributeAutoIncValue { Value = Value };
        }

        #endregion
    }

    /// <summary>
    /// Attribute value whose payload is an AttributeYesNo enum held in _yes_no.
    /// </summary>
    [Serializable]
    [DataContract]
    [Obfuscation(Exclude = true, ApplyToMembers = true)]
    public class AttributeYesNoValue : AttributeValue
    {
        [DataMember]
        private AttributeYesNo _yes_no;

        #region DTO Methods

        public AttributeYesNoValue() { }
        public AttributeYesNoValue(AttributeYesNo val) { Value = val; }

        public AttributeYesNo YesNo { get { return _yes_no; } set { _yes_no = value; } }
        /// <summary>
        /// The setter unboxes with a direct cast, so a null or a different boxed type throws
        /// instead of being stored.
        /// </summary>
        public override object Value { get { return _yes_no; } set { _yes_no = (AttributeYesNo)value; } }

        #endregion

        #region Helpers

        /// <summary>
        /// Any value other than AttributeYesNo.Yes, the default included, prints as "No".
        /// </summary>
        public override string ToString() { if (_yes_no == AttributeYesNo.Yes) { return "Yes"; } return "No"; }

        /// <summary>
        /// The enum is a value type, so the copy is independent of the original.
        /// </summary>
        public override AttributeValue Copy() { return new AttributeYesNoValue { enum_id = enum_id, Value = Value }; }

        #endregion
    }

    [DataContract]
    public class AttributeReferenceInfo
    {
        public AttributeReferenceInfo() { }
        [DataMember]
        public string document_path;

    }

    [DataContract]
    public class AttributeUsageInfo
    {
        public AttributeUsageInfo()
        {
        }

        /// <summary>
        /// Write-only helpers that create attribute_id when it is missing and then change it in
        /// place. set_id and set_server_id can run in either order and fill the same EntityID.
        /// </summary>
        public long set_id { set { if (attribute_id == null) attribute_id = new EntityID(); attribute_id.ID = value; } }
        public int set_server_id { set { if (attribute_id == null) attribute_id = new EntityID(); attribute_id.ServerID = value; } }
        [DataMember]
        public EntityID attribute_id { get; set; }
        [DataMember]
        public string attribute_name { get; set; }
        [DataMember]
        public int entity_count { get; set; }
        [DataMember]
        public int entity_with_doc_reference_count { get; set; }
        [DataMember]
        public AttributeType attribute_type { get; set; }

        [DataMember]
        public bool is_system_attribute { get; set; }
    }

    /// <summary>
    /// The constructor fills source_id and target_folder_id with new EntityIDs so that they are not
    /// null; id itself starts null.
    /// </summary>
    [DataContract]
    public class AutoConverter : BaseEFEntity, IImportTarget
    {
        public AutoConverter()
        {
            source_id = new EntityID();
            target_folder_id = new EntityID();
        }

        [DataMember]
        public EntityID id { get; set; }

        /// <summary>
        /// Reads 0 when id is null. On write it builds a new EntityID that keeps ServerID and
        /// ServerGUID from the current id, or from a default EntityID when id is null. Code holding
        /// the old EntityID object does not see the change.
        /// </summary>
        public long id_id { get { if (id != null) return id.ID; return 0; } set { var e = id ?? new EntityID(); id = new EntityID(value, e.ServerID, e.ServerGUID); } }
        /// <summary>
        /// Works like id_id, but replaces the ServerID and keeps ID and ServerGUID.
        /// </summary>
        public int id_serverid { get { if (id != null) return id.ServerID; return 0; } set { var e = id ?? new EntityID(); id = new EntityID(e.ID, value, e.ServerGUID); } }
        [DataMember]
        public EntityID source_id { get; set; }

        [DataMember]
        public bool source_is_file { get; set; }
        [DataMember]
        public EntityID target_folder_id { get; set; }

        [DataMember]
        public long converter_id { get; set; }
    }

    [DataContract]
    public class CADLayoutInfo : IHasAttributes, IImportTarget, ISynergyEntity
    {
        [DataMember]
        public List<AttributeInfo> attributes { get; set; }

        /// <summary>
        /// Alias for the layout_id field, so that the id required by the entity interfaces and
        /// layout_id always hold the same value.
        /// </summary>
        public EntityID id { get { return layout_id; } set { layout_id = value; } }
        [DataMember]
        public EntityID layout_id;
        [DataMember]
        public string layout_name;
        [DataMember]
        public int layout_order;
        [DataMember]
        public EntityID created_by_id;
        [DataMember]
        public bool inherit_empty_values_from_above;

        public EntityType Type { get { return EntityType.CADLayout; } }

        /// <summary>
        /// Copies the name, order and inherit flag, and builds a new attribute list from
        /// CopyWithNewValue. layout_id and created_by_id are not copied, so the copy starts without
        /// ids. A null attribute list stays null.
        /// </summary>
        public CADLayoutInfo Copy()
        {
            CADLayoutInfo result = new CADLayoutInfo();
            result.layout_name = this.layout_name;
            result.layout_order = this.layout_order;
            result.inherit_empty_values_from_above = this.inherit_empty_values_from_above;
            if (attributes != null)
                result.attributes = new List<AttributeInfo>(attributes.Select(x => x.CopyWithNewValue()));
            return result;
        }
    }

    [DataContract]
    public class CADLayoutInfoExtensionData : IExtensionData
    {
        /// <summary>
        /// Starts as an empty list rather than null on instances built with new.
        /// </summary>
        [DataMember]
        public List<CADLayoutInfo> layout_info = new List<CADLayoutInfo>();
    }

    /// <summary>
    /// Layout that also carries a project, a folder and lists of block names. The inherited Copy
    /// returns a plain CADLayoutInfo, so these extra fields are not carried over.
    /// </summary>
    [DataContract]
    public class CADLayoutTemplateInfo : CADLayoutInfo
    {
        [DataMember]
        public EntityID project_id;
        [DataMember]
        public EntityID folder_id;
        [DataMember]
        public List<string> included_blocks;
        [DataMember]
        public List<string> excluded_blocks;
    }

    [DataContract]
    public class CADUpdateResult
    {
        /// <summary>
        /// Starts as "" rather than null, so callers can read it without a null check on a new
        /// result.
        /// </summary>
        [DataMember]
        public string error = "";
        [DataMember]
        public string file;
        [DataMember]
        public bool success;

        public CADUpdateResult()
        {
        }
    }

    public static class ChangeTrackerHelper
    {
        /// <summary>
        /// Each non-null field is written between double quotes and followed by "|", while null is
        /// written as an unquoted null. For example, ("a", null, 3) gives "a" in quotes, then null,
        /// then 3 in quotes, each ending in "|". This keeps a null field apart from the string
        /// "null". No arguments give "".
        /// </summary>
        public static string GetFieldsString(params object[] fields)
        {
            var sb = new System.Text.StringBuilder();
            foreach (var f in fields)
                sb.AppendFormat(@"{0}{1}{0}|", (f == null ? "" : "\""), f ?? "null");
            return sb.ToString();
        }

        /// <summary>
        /// A null list gives "att:null" and an empty list gives "att:[]". Otherwise each
        /// attribute's change-tracker string is put between the brackets with no separator.
        /// </summary>
        public static string GetAttributesString(List<AttributeInfo> attributes)
        {
            if (attributes == null) return "att:null";
            var sb = new System.Text.StringBuilder("att:[");
            foreach (var a in attributes)
                sb.AppendFormat("{0}", a.ToChangeTrackerString());
            sb.Append("]");
            return sb.ToString();
        }
    }

    [DataContract]
    public class CheckoutEntity
    {
        public CheckoutEntity()
        {
        }

        [DataMember]
        public EntityType entity_type;
        [DataMember]
        public string path;
        [DataMember]
        public string item_name;
        [DataMember]
        public EntityID entity_id;
        [DataMember]
        public EntityID project_id;
        [DataMember]
        public DateTime checkout_date;
        [DataMember]
        public string machine_key;
    }

    [DataContract]
    public class ActiveCheckoutRule : BaseEFEntity, IImportTarget, ISynergyEntity
    {
        /// <summary>
        /// close_type is stored as checkout_type, val as values, and desc_name as description.
        /// </summary>
        public ActiveCheckoutRule(CheckoutType close_type, string val, string desc_name, bool active)
        {
            checkout_type = close_type;
            description = desc_name;
            values = val;
            this.active = active;
        }

        public ActiveCheckoutRule()
        {
        }

        [DataMember]
        public EntityID id { get; set; }

        public long id_id { get { if (id != null) return id.ID; return 0; } set { var e = id ?? new EntityID(); id = new EntityID(value, e.ServerID, e.ServerGUID); } }
        public int id_serverid { get { if (id != null) return id.ServerID; return 0; } set { var e = id ?? new EntityID(); id = new EntityID(e.ID, value, e.ServerGUID); } }
        [DataMember]
        public string description { get; set; }
        [DataMember]
        public string values { get; set; }
        [DataMember]
        public CheckoutType checkout_type { get; set; }

        [DataMember]
        public bool active { get; set; }

        public EntityType Type { get { return EntityType.ActiveCheckoutRule; } }

        /// <summary>
        /// Shows just the description, which is null if it was never set.
        /// </summary>
        public override string ToString()
        {
            return description;
        }
    }

    [DataContract]
    public class ChunkData
    {
        [DataMember]
        public byte[] data;
        [DataMember]
        public int num_bytes;
    }

    [DataContract]
    public class ChunkInfo
    {
        public ChunkInfo()
        {
        }

        [DataMember]
        public Guid guid;
        [DataMember]
        public long num_chunks;
        [DataMember]
        public int chunk_size;
    }

    [DataContract]
    [Obfuscation(Exclude = true)]
    public class CompanyContactInfo : BaseEFEntity, IImportTarget
    {
        /// <summary>
        /// Both link ids start as new EntityIDs, so company_id and contact_id are not null until
        /// they are overwritten.
        /// </summary>
        public CompanyContactInfo()
        {
            company_id = new EntityID();
            contact_id = new EntityID();
        }

        [DataMember]
        public EntityID id { get; set; }

        public long id_id { get { if (id != null) return id.ID; return 0; } set { var e = id ?? new EntityID(); id = new EntityID(value, e.ServerID, e.ServerGUID); } }
        public int id_serverid { get { if (id != null) return id.ServerID; return 0; } set { var e = id ?? new EntityID(); id = new EntityID(e.ID, value, e.ServerGUID); } }

        [DataMember]
        public EntityID company_id { get; set; }

        [DataMember]
        public EntityID contact_id { get; set; }
    }

    public abstract class CompanyGatherer
    {
        public abstract void AddCompany(CompanyInfo c);
        public abstract void Finish();
    }

    [DataContract]
    [Obfuscation(Exclude = true, ApplyToMembers = true)]
    public class ConnectionLogInfo : BaseEFEntity, IImportTarget
    {
        /// <summary>
        /// Only the pool's Id is kept; a null license_pool gives a null license_pool_id.
        /// </summary>
        public ConnectionLogInfo(EntityID user_id, ConnectionEventType connection_event_type, string client_app, string ip, DateTime timestamp, Guid session_id, int license_type, string version, LicensePool license_pool, double client_gmt_offset_in_minutes)
        {
            this.user_id = user_id;
            this.connection_event_type = connection_event_type;
            this.client_app = client_app;
            this.ip = ip;
            this.timestamp = timestamp;
            this.session_id = session_id;
            this.license_type = license_type;
            this.version = version;
            this.license_pool_id = (license_pool == null ? (long?)null : license_pool.Id);
            this.client_gmt_offset_in_minutes = client_gmt_offset_in_minutes;
        }

        /// <summary>
        /// Only user_id gets a new EntityID here; id stays null until it is assigned.
        /// </summary>
        public ConnectionLogInfo()
        {
            user_id = new EntityID();
        }

        [DataMember]
        public EntityID id { get; set; }

        public long id_id { get { if (id != null) return id.ID; return 0; } set { var e = id ?? new EntityID(); id = new EntityID(value, e.ServerID, e.ServerGUID); } }
        public int id_serverid { get { if (id != null) return id.ServerID; return 0; } set { var e = id ?? new EntityID(); id = new EntityID(e.ID, value, e.ServerGUID); } }

        [DataMember]
        public int license_type { get; set; }

        [DataMember]
        public EntityID user_id { get; set; }

        [DataMember]
        public ConnectionEventType connection_event_type { get; set; }
        [DataMember]
        public string client_app { get; set; }
        [DataMember]
        public string ip { get; set; }
        [DataMember]
        public DateTime timestamp { get; set; }
        [DataMember]
        public Guid session_id { get; set; }

        [DataMember]
        public string version { get; set; }

        [DataMember]
        public long? license_pool_id { get; set; }

        [DataMember]
        public double client_gmt_offset_in_minutes { get; set; }

    }

    [Obfuscation(Exclude = true, ApplyToMembers = true)]
    public class ConnectorAssemblyInfo : BaseEFEntity, IImportTarget
    {
        public ConnectorAssemblyInfo()
        {
        }

        [DataMember]
        public EntityID id { get; set; }

        public long id_id { get { if (id != null) return id.ID; return 0; } set { var e = id ?? new EntityID(); id = new EntityID(value, e.ServerID, e.ServerGUID); } }
        public int id_serverid { get { if (id != null) return id.ServerID; return 0; } set { var e = id ?? new EntityID(); id = new EntityID(e.ID, value, e.ServerGUID); } }

        [DataMember]
        public string assembly_name { get; set; }
        [DataMember]
        public Guid? guid { get; set; }
        [DataMember]
        public string status { get; set; }
        [DataMember]
        public Version version { get; set; }
    }

    /// <summary>
    /// The attribute field is not set by the constructor and stays null until assigned, while
    /// attribute_id and attribute_value_id start as new EntityIDs.
    /// </summary>
    [Serializable]
    [DataContract]
    [Obfuscation(Exclude = true, ApplyToMembers = true)]
    public class ConnectorConstantInfo : BaseEFEntity, IImportTarget
    {
        [DataMember]
        public AttributeInfo attribute;

        public ConnectorConstantInfo()
        {
            attribute_id = new EntityID();
            attribute_value_id = new EntityID();
        }

        [DataMember]
        public EntityID id { get; set; }

        public long id_id { get { if (id != null) return id.ID; return 0; } set { var e = id ?? new EntityID(); id = new EntityID(value, e.ServerID, e.ServerGUID); } }
        public int id_serverid { get { if (id != null) return id.ServerID; return 0; } set { var e = id ?? new EntityID(); id = new EntityID(e.ID, value, e.ServerGUID); } }

        [DataMember]
        public ConnectorMappingEntityType entity_type { get; set; }
        [DataMember]
        public EntityID attribute_id { get; set; }
        [DataMember]
        public EntityID attribute_value_id { get; set; }
    }

    [Serializable]
    [DataContract]
    [Obfuscation(Exclude = true, ApplyToMembers = true)]
    public class ConnectorCustomFieldSettings
    {
        public ConnectorCustomFieldSettings()
        {
        }

        [DataMember]
        public bool IsSupported { get; set; }

        /// <summary>
        /// Backed by _button_text, so the label below is used until a value is assigned.
        /// </summary>
        [DataMember]
        public string ButtonText { get { return _button_text; } set { _button_text = value; } }

        string _button_text = "Load Custom Field Attributes";
    }

    [Serializable]
    [DataContract]
    [Obfuscation(Exclude = true, ApplyToMembers = true)]
    public class ConnectorManualModeSetup
    {
        public ConnectorManualModeSetup()
        {
        }

        [DataMember]
        public bool IsSupported { get; set; }
        /// <summary>
        /// Settings and Selected are not set by the constructor and stay null until assigned.
        /// </summary>
        [DataMember]
        public List<ConnectorManualModeSetting> Settings { get; set; }
        [DataMember]
        public List<ConnectorManualModeSetting> Selected { get; set; }
    }

    [Serializable]
    [DataContract]
    [Obfuscation(Exclude = true, ApplyToMembers = true)]
    public class ConnectorMappingExclusion : BaseEFEntity, IImportTarget
    {
        /// <summary>
        /// Only connector_id is filled in; id starts null and the id_id and id_serverid accessors
        /// read 0 until it is set.
        /// </summary>
        public ConnectorMappingExclusion()
        {
            connector_id = new EntityID();
        }

        [DataMember]
        public EntityID id { get; set; }

        public long id_id { get { if (id != null) return id.ID; return 0; } set { var e = id ?? new EntityID(); id = new EntityID(value, e.ServerID, e.ServerGUID); } }
        public int id_serverid { get { if (id != null) return id.ServerID; return 0; } set { var e = id ?? new EntityID(); id = new EntityID(e.ID, value, e.ServerGUID); } }

        [DataMember]
        public ConnectorMappingEntityType mapping_entity_type { get; set; }

        [DataMember]
        public EntityID connector_id { get; set; }
    }

    #endregion
}
