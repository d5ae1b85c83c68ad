/*
 * One search condition: a file extension, an integer percentage and a relational operator type.
 */
using System.Runtime.Serialization;
using System.Reflection;

namespace Contracts.Data
{
   [Obfuscation(Exclude = true, ApplyToMembers = true)]
	[DataContract]
	public class SearchProfileCondition
	{
		[DataMember]
		public long Id { get; set; }
		[DataMember]
		public string FileExtension { get; set; }
		[DataMember]
		public int Percentage { get; set; }
		[DataMember]
		public RelationalOperatorType RelationalOperator { get; set; }
	}
}
