/*
 * Records a contact id, a name and a time for one tracked event on a published file.
 */
using System;
using System.Runtime.Serialization;

namespace Contracts.Data {
	[DataContract]
	public class PublishedFileTrackingData {

		[DataMember]
		public EntityID who_contact;
		[DataMember]
		public string who = "";
		/// <summary>
		/// Starts at DateTime.MinValue, with an empty who string.
		/// </summary>
		[DataMember]
		public DateTime when = DateTime.MinValue;
	}
}
