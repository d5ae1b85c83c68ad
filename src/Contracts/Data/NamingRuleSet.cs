using System.Collections.Generic;
using System.Reflection;
using System.Runtime.Serialization;

namespace Contracts.Data
{
	[DataContract]
	[Obfuscation(Exclude = true, ApplyToMembers = true)]
	public class NamingRuleSet : ISynergyEntity
	{
		/// <summary>
		/// identifies what type of file this particular rule set serves (e.g. project, folder, data, etc..)
		/// </summary>
		[DataMember]
		public EntityType set_type;

		/// <summary>
		/// uniquely identifies this particular rule set.
		/// </summary>
		[DataMember]
		public EntityID id { get; set; }

		/// <summary>
		/// provides access to the rules that this set contains.
		/// </summary>
		[DataMember]
		public List<NamingRule> rules;

		/// <summary> The file extension to which this rule applies (or blank if it applies to all files). </summary>
		[DataMember]
		public string extensions = "";

		/// <summary>
		/// provides access to the rule set type.
		/// </summary>
		[DataMember]
		public NamingRuleSetMode set_mode;

		/// <summary> The name of the rule set. </summary>
		[DataMember]
		public string set_name = "";

		#region ISynergyEntity Members

		public EntityType Type => EntityType.NamingRuleSet;

		#endregion

		/// <summary>
		/// creates and returns a copy of this object.
		/// </summary>
		/// <returns>The copy.</returns>
		public NamingRuleSet Copy(bool copy_ids)
		{
			NamingRuleSet drs = new NamingRuleSet();
			drs.set_type = set_type;
			drs.extensions = extensions;
			drs.set_name = set_name;
			drs.set_mode = set_mode;

			if(copy_ids)
			{
				drs.id = id;
			}

			if(rules != null)
			{
				drs.rules = new List<NamingRule>();
				foreach(var r in rules)
				{
					NamingRule d_r = new NamingRule();
					d_r.rule = r.rule;
					d_r.rule_order = r.rule_order;
					if(copy_ids)
					{
						d_r.id = r.id;
					}
					drs.rules.Add(d_r);
				}
			}
			
			return drs;
		}
	}
}
