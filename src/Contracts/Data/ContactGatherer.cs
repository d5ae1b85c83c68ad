using System.Collections.Generic;

namespace Contracts.Data
{
	/// <summary>
	/// Various methods to gather contact data.
	/// </summary>
	public abstract class ContactGatherer
	{
		/// <summary>
		/// Adds a contact to the contacts list.	
		/// </summary>
		/// <param name="c">The contact to add to list.</param>
		public abstract void AddContact(ContactInfo c);

		/// <summary>
		/// Call when all contacts are added.
		/// </summary>
		public abstract void Finish();
	}

	/// <summary>
	/// Gather contacts in List structure
	/// </summary>
	public class ListContactGatherer : ContactGatherer
	{
		/// <summary>
		/// Contacts hands out this same list, not a copy, so callers see every added contact and
		/// can change the list.
		/// </summary>
		private List<ContactInfo> _contacts = new List<ContactInfo>();

		public override void AddContact(ContactInfo c)
		{
			_contacts.Add(c);
		}

		/// <summary>
		/// Nothing to flush, because each contact is stored as soon as it is added.
		/// </summary>
		public override void Finish() { }

		public List<ContactInfo> Contacts { get { return _contacts; } }
	}
}
