/*
 * Identifies an entity by a numeric ID plus its server, which is held both as an int server number
 * and as a server GUID. Equality, hashing and the == and != operators use only ID and ServerGUID,
 * so two ids that differ only in server number match. The type has paired text forms: ToXmlString
 * with LoadFromXml, ToURIString with LoadFromString, and IDString, which nothing here reads back.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using System.Runtime.InteropServices;

namespace Contracts.Data
{
	[Serializable]
	[DataContract, System.Reflection.Obfuscation(Exclude = true, ApplyToMembers = true)]
	[ComVisible(true)]
	public class EntityID
	{
		[DataMember]
		private long _id;
		[DataMember]
		private int _server_id;
		[DataMember(Name = "_server_guid")]
		public Guid ServerGUID;

		[JsonProperty]
		public string IDString
		{
			get
			{
				// Uses the int server number, not the GUID: ID 42 on server 3 gives "42_3".
				return String.Format("{0}_{1}", _id, _server_id);
			}
		}


		public EntityID()
		{

		}

		public EntityID(long id, ServerID server_id)
			: this(id, server_id.id, server_id.guid)
		{

		}

		public EntityID(long id, Guid server_id)
			: this(id, 0, server_id)
		{

		}

		public EntityID(long id, int server_id, Guid server_guid)
		{
			_id = id;
			_server_id = server_id;
			this.ServerGUID = server_guid;
		}

		public EntityID(EntityID other)
		{
			if (other == null)
				return;

			_id = other.ID;
			_server_id = other.ServerID;
			this.ServerGUID = other.ServerGUID;
		}

		public long ID
		{
			get { return _id; }
			set { _id = value; }
		}

		public int ServerID
		{
			get { return _server_id; }
			set { _server_id = value; }
		}

		public override string ToString()
		{
			string s = _id.ToString();

			// Zero or negative server numbers count as local. ID 5 with server 0 gives "5 [Local
			// Server]", and with server 3 it gives "5 [Server: 3] " with a trailing space.
			if (_server_id <= 0)
			{
				s += " [Local Server]";
			}
			else
			{
				s += " [Server: " + _server_id + "] ";
			}

			return s;
		}

		public override bool Equals(object obj)
		{
			if (obj == null)
				return false;

			EntityID o = obj as EntityID;

			if (Object.ReferenceEquals(o, null))
				return false;

			if (this.ID != o.ID)
				return false;

			if (this.ServerGUID != o.ServerGUID)
				return false;

			return true;
		}

		public override int GetHashCode()
		{
			// Hashes the same two fields that Equals compares, so equal ids fall into the same
			// dictionary bucket.
			return this.ID.GetHashCode() ^ this.ServerGUID.GetHashCode();
		}

		public static bool operator ==(EntityID id, EntityID id2)
		{
			// The static Object.Equals is true here only for a null reference, and it does not
			// re-enter this operator.
			if (Object.Equals(id, null) && Object.Equals(id2, null))
				return true;

			if (Object.Equals(id, null) || Object.Equals(id2, null))
				return false;

			return id.Equals(id2);
		}

		public static bool operator !=(EntityID id, EntityID id2)
		{
			if (Object.Equals(id, null) && Object.Equals(id2, null))
				return false;

			if (Object.Equals(id, null) || Object.Equals(id2, null))
				return true;

			return !id.Equals(id2);
		}

		public string ToXmlString()
		{
			return "<ID>" + this.ID.ToString() + "</ID><ServerID>" + this.ServerID.ToString() + "</ServerID><ServerGUID>" + this.ServerGUID.ToString() + "</ServerGUID>";
		}

		public string ToURIString()
		{
			return this.ID.ToString() + "_" + ServerGUID.ToString().Replace("-", "_");
		}

		public static EntityID LoadFromString(string str)
		{
			if (str == null)
				return null;

			if (str == "")
				return null;

			// Splits at the first underscore. "42_" followed by a GUID whose dashes became
			// underscores gives "42" and the GUID text, and that text's underscores are turned
			// back into dashes.
			int index_pos = str.IndexOf("_");

			if (index_pos < 0)
				return null;

			string id = str.Substring(0, index_pos);
			string guid = str.Substring(index_pos + 1);

			guid = guid.Replace("_", "-");

			long id_id;

			if (!long.TryParse(id, out id_id))
				return null;

			Guid server_guid;

			if (!Guid.TryParse(guid, out server_guid))
				return null;

			// The URI form has no server number, so ServerID comes back as 0 and ToString shows
			// the id as local.
			return new EntityID(id_id, 0, server_guid);
		}

		public static EntityID LoadFromXml(XmlNode elem)
		{
			// elem must not be null. Any missing child element or unparsable text makes the whole
			// result null rather than a partial id.
			XmlNode id = elem.SelectSingleNode("ID");

			if (id == null)
				return null;

			long id_int;
			if (!long.TryParse(id.InnerText, out id_int))
				return null;

			XmlNode server_id = elem.SelectSingleNode("ServerID");

			if (server_id == null)
				return null;

			int server_id_int;
			if (!Int32.TryParse(server_id.InnerText, out server_id_int))
				return null;

			elem = elem.SelectSingleNode("ServerGUID");

			if (elem == null)
				return null;

			Guid server_guid;
			if (!Guid.TryParse(elem.InnerText, out server_guid))
				return null;

			return new EntityID(id_int, server_id_int, server_guid);
		}
	}
}
