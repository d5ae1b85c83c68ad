/*
 * Holds one log entry written for a connector: the connector, context, time, level, message and
 * extra detail. Equality and hashing both come from the ToString text, so two entries match when
 * every formatted field matches, whatever their ids.
 */
using System;
using System.Runtime.Serialization;
using System.Reflection;

namespace Contracts.Data
{

    [Serializable]
    [DataContract]
    [Obfuscation(Exclude = true, ApplyToMembers = true)]
    public class ConnectorLog : BaseEFEntity, IImportTarget
    { 
        /// <summary>
        /// connector_id starts as a default EntityID rather than null.
        /// </summary>
        public ConnectorLog()
        {
            connector_id = new EntityID();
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
        public virtual EntityID connector_id { get; set; }
		
		[DataMember]
        public string context {get;set;}
		
		[DataMember]
        public DateTime timestamp { get; set; }
		
		[DataMember]
        public LogLevel message_level { get; set; }
		
		[DataMember]
        public string message { get; set; }
		
		[DataMember]
        public string extra_detail { get; set; }

		public override string ToString()
		{
			return string.Format("{0} {1} {2} {3} {4} {5}", connector_id, context, timestamp, message_level, message, extra_detail);
		}

		public override int GetHashCode()
		{
			return ToString().GetHashCode();
		}

		/// <summary>
		/// Comparing the formatted strings keeps Equals consistent with GetHashCode, and any object
		/// that is not a ConnectorLog, null included, is unequal. The timestamp goes through
		/// DateTime's default culture formatting, which drops fractional seconds, so entries
		/// differing only below a second compare equal.
		/// </summary>
		public override bool Equals(object obj)
		{
			var l = obj as ConnectorLog;
			if (null == l) return false;
            return ToString().Equals(l.ToString());
		}		
	}
}
