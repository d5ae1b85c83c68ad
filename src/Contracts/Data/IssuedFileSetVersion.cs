/*
 * Holds one version of a file set: its files, the issues made of it, and the date each entity was
 * added, keyed by EntityID.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;

namespace Contracts.Data {
	[DataContract]
	public class IssuedFileSetVersion {
		[DataMember]
		public List<FileInfo> files;
		[DataMember]
		public List<IssuedFileSetIssueDetails> issues;
		[DataMember]
		public Dictionary<EntityID, DateTime> added_dates = new Dictionary<EntityID, DateTime>();
		[DataMember]
		public int version = 1;
	}
}
