using System.Collections.Generic;
using System.Runtime.Serialization;
using Contracts.DocManagement;

namespace Contracts.Data
{
	[DataContract]
	public class FileWithMissingReferences
	{
		/// <summary> The unknown file. </summary>
		[DataMember]
		public FileInfo file;

		/// <summary> List of known unknown references and their suggestions. </summary>
		[DataMember]
		public Dictionary<DocReference, MissingReferenceSuggestions> untracked_references;
	}
}
