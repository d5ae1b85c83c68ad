using System.Collections.Generic;
using System.Reflection;
using System.Runtime.Serialization;

namespace Contracts.Data
{
	[DataContract]
	[Obfuscation(Exclude = true, ApplyToMembers = true)]
	public class NamingRule
	{
		/// <summary>
		/// uniquely identifies this particular rule.
		/// </summary>
		[DataMember]
		public EntityID id;

		/// <summary>
		/// provides access to the text value of this rule.
		/// </summary>
		[DataMember]
		public string rule = "";
		
		[DataMember]
		public int rule_order;

		/// <summary>
		/// when this rule is condition logic, this provides access to the values that should be used
		/// when this logic is evaluated.
		/// </summary>
		[DataMember]
		public List<string> values;

		/// <summary> The capture groups that are in this rule. </summary>
		[DataMember]
		public List<string> capture_groups;

		/// <summary> Indicates whether this rule has placheolders in it. </summary>
		[DataMember]
		public bool has_placeholders;

		/// <summary> The components that make up the rule. </summary>
		[DataMember]
		public List<NamingRuleComponent> components;
	}
}
