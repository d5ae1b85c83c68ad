/*
 * Candidate files for one missing reference, plus a separate best guess in most_likely.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Contracts.Data
{
	[DataContract]
	public class MissingReferenceSuggestions
	{
		[DataMember]
		public List<FileInfo> suggestions = new List<FileInfo>();

		[DataMember]
		public FileInfo most_likely;
	}
}
