/*
 * A graph of references: file and folder nodes keyed by EntityID, with the links between them kept
 * as ReferenceLink entries.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Contracts.Data
{
	[DataContract]
	public class ReferenceGraph
	{
		[DataMember]
		public Dictionary<EntityID, FileInfo> items = new Dictionary<EntityID, FileInfo>();

		[DataMember]
		public Dictionary<EntityID, ProjectFolder> folder_items = new Dictionary<EntityID, ProjectFolder>();

		[DataMember]
		public List<ReferenceLink> links = new List<ReferenceLink>();
	}
}
