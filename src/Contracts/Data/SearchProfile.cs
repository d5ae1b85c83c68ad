/*
 * A named search profile with its columns and conditions. ToString returns Name, which is null
 * until it is set.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Reflection;

namespace Contracts.Data
{
   [Obfuscation(Exclude = true, ApplyToMembers = true)]
	[DataContract]
	public class SearchProfile
	{
		[DataMember]
		public long Id { get; set; }
		[DataMember]
		public string Name { get; set; }
		[DataMember]
		public List<FolderColumn> Columns { get; set; }
		[DataMember]
		public List<SearchProfileCondition> Conditions { get; set; }

      public override string ToString()
      {
         return Name;
      }
   }
}
