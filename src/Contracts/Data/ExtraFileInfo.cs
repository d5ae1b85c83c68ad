/*
 * Carries per-file counts of notes, associations, linked items and issues as one serializable
 * record.
 */
using System.Runtime.Serialization;
using Contracts.Expressions.Properties;

// ReSharper disable once CheckNamespace
namespace Contracts.Data {
	[DataContract]
	public class ExtraFileInfo {
		[DataMember]
		public int num_notes;
		[DataMember]
		public int num_assocs;
		[DataMember]
		public int num_linked;
		[DataMember]
		public int num_issue;
	}
}
