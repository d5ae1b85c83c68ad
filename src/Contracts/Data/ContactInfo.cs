/*
 * Contact record exchanged as a data contract. The id is an EntityID that id_id and id_serverid
 * rebuild from parts, and active is stored as a byte. CopyFrom and Clone copy fields but share
 * list references. Equals looks only at id, and CompareTo orders by full name.
 * ValidateEmailAddress normalizes the semicolon-separated email field, which the two list methods
 * split.
 */
using Contracts.Expressions.Properties;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace Contracts.Data
{
	[Serializable, DataContract, System.Reflection.Obfuscation(Exclude = true, ApplyToMembers = true), WorkflowCreateable("Contact"), WorkflowSettable("Contact")]
	public class ContactInfo : IHasAttributes, Contracts.Data.IImportTarget, Contracts.Data.BaseEFEntity, IChangeTrackable, ISynergyEntity, ICloneable, IComparable
	{
		[DataMember]
		public EntityID id { get; set; }

		/// <summary>
		/// Reads 0 when id is null. The setter swaps in a new EntityID that keeps the old server ID
		/// and GUID, or those of a default EntityID when id was null.
		/// </summary>
		public long id_id
		{
			get
			{
				if (id == null)
					return 0;
				else
					return id.ID;
			}
			set
			{
				EntityID id_tmp = id ?? new EntityID();
				id = new EntityID(value, id_tmp.ServerID, id_tmp.ServerGUID);
			}
		}

		/// <summary>
		/// Follows the id_id pattern, but replaces the server ID and keeps the numeric ID and GUID.
		/// </summary>
		public int id_serverid
		{
			get
			{
				if (id == null)
					return 0;
				else
					return id.ServerID;
			}
			set
			{
				EntityID id_tmp = id ?? new EntityID();
				id = new EntityID(id_tmp.ID, value, id_tmp.ServerGUID);
			}
		}

		[DataMember]
		public bool is_user;

		public EntityType Type
		{
			get { return EntityType.Contact; }
		}

		/// <summary>
		/// Sets active_byte to 1, so new contacts start active.
		/// </summary>
		public ContactInfo()
		{
			active = true;
		}

		[DataMember, PropertyExpression("FirstName"), PropertyExpression("First Name")]
		public string first_name { get; set; }

		[DataMember, PropertyExpression("LastName"), PropertyExpression("Last Name")]
		public string last_name { get; set; }

		[DataMember, PropertyExpression("Email")]
		public string email { get; set; }
		
		[DataMember]
		public bool active
		{
			get
			{
				return active_byte != 0;
			}
			set
			{
				active_byte = (byte)(value == true ? 1 : 0);
			}
		}

		public byte active_byte { get; set; }

		[DataMember]
		public DateTime create_date { get; set; }

		[DataMember]
		public List<AttributeInfo> attributes { get; set; }

		[DataMember]
		public List<CompanyInfo> companies;

		[DataMember]
		public DateTime image_modified_date_time { get; set; }

		[PropertyExpression("Name")]
		public string FullName
		{
			get
			{
				// A null name adds nothing, so a null first_name with last_name "Lee" gives " Lee"
				// with a leading space; ToString trims it.
				return first_name + " " + last_name;
			}
		}

		[PropertyExpression("Initials")]
		public string Initials
		{
			get
			{
				// Takes the first character of each non-empty name: "Ann" and "Lee" give "AL", and
				// "Lee" alone gives "L".
				return (string.IsNullOrEmpty(first_name) ? "" : first_name.Substring(0, 1)) + (string.IsNullOrEmpty(last_name) ? "" : last_name.Substring(0, 1));
			}
		}

		public override string ToString()
		{
			return (first_name + " " + last_name).Trim();
		}

		/// <summary>
		/// The attributes list is copied by reference, so both contacts share it; id, dates,
		/// companies and is_user stay unchanged.
		/// </summary>
		public void CopyFrom(ContactInfo info)
		{
			this.attributes = info.attributes;
			this.first_name = info.first_name;
			this.last_name = info.last_name;
			this.email = info.email;
			this.active = info.active;
		}

		public object Clone()
		{
			// The clone shares the id, attributes and companies objects with this contact.
			ContactInfo i = new ContactInfo() { id = id };
			i.CopyFrom(this);
			i.create_date = create_date;
			i.companies = companies;
			i.image_modified_date_time = image_modified_date_time;
			i.is_user = is_user;

			return i;
		}

		public override bool Equals(object obj)
		{
			ContactInfo other = obj as ContactInfo;

			if (other == null)
				return false;

			// Equality rests only on id, compared through the EntityID == operator; names and
			// email are ignored.
			return other.id == id;
		}

		public int CompareTo(object obj)
		{
			ContactInfo other = obj as ContactInfo;

			// A null or non-contact argument compares as equal.
			if (other == null)
				return 0;

			return string.CompareOrdinal(this.FullName, other.FullName);
		}

		public string ToChangeTrackerString()
		{
			// Only names, email and attributes feed the string, so changes to other fields do not
			// show in it.
			return ChangeTrackerHelper.GetFieldsString(first_name, last_name, email) + ChangeTrackerHelper.GetAttributesString(attributes);
		}

		public bool ValidateEmailAddress()
		{
			if (!string.IsNullOrWhiteSpace(email))
			{
				// Each semicolon-separated part is checked on its own, and blank parts, as between
				// ";;", are skipped.
				string[] full_emails = email.Split(new char[] { ';' });
				List<string> validated_list = new List<string>();
				
				if (full_emails != null)
				{
					foreach (string full_email in full_emails)
					{
						try
						{
							if (string.IsNullOrWhiteSpace(full_email))
							{
								continue;
							}

							// MailAddress throws on bad input, and the catch then returns false
							// with email left as it was; Address drops any display name.
							System.Net.Mail.MailAddress addr = new System.Net.Mail.MailAddress(full_email);
							validated_list.Add(addr.Address);
						}
						catch
						{
							return false;
						}
					}

					email = string.Join(";", validated_list);
				}
			}

			// A null or whitespace email also counts as valid.
			return true;
		}

		public List<string> GetEmailList()
		{
			List<string> list = new List<string>();

			if (!string.IsNullOrWhiteSpace(email))
			{
				string[] full_emails = email.Split(new char[] { ';' });
	
				if (full_emails != null)
				{
					foreach (string full_email in full_emails)
					{
						if (!string.IsNullOrWhiteSpace(full_email))
						{
							// Entries are returned as stored, with no trimming or validation.
							list.Add(full_email);
						}
					}
				}
			}

			return list;
		}

		public List<Tuple<string, string>> GetEmailListWithNames()
		{
			List<Tuple<string, string>> list = new List<Tuple<string, string>>();

			if (!string.IsNullOrWhiteSpace(email))
			{
				string[] full_emails = email.Split(new char[] { ';' });

				if (full_emails != null)
				{
					foreach (string full_email in full_emails)
					{
						if (!string.IsNullOrWhiteSpace(full_email))
						{
							// Each address is paired with the same FullName.
							list.Add(new Tuple<string, string>(full_email, this.FullName));
						}
					}
				}
			}

			return list;
		}
	}
}
