/*
 * Result of applying naming rules: the outcome, the rule sets involved, and optionally the
 * produced name and the rule that matched.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Contracts.Data;

namespace Contracts.Responses
{
	[DataContract]
	[System.Reflection.Obfuscation(Exclude = true)]
	public class ProcessNameResponse : OperationResponse
	{
		/// <summary>
		/// The field is public and also wrapped by RuleSets, so both routes read and write the same
		/// list.
		/// </summary>
		[DataMember]
		public List<NamingRuleSet> _rule_sets;

		public List<NamingRuleSet> RuleSets
		{
			get
			{
				return _rule_sets;
			}
			set
			{
				_rule_sets = value;
			}
		}

		[DataMember]
		public ProcessNameResult Result { get; set; }
		[DataMember]
		public String FinalName { get; set; }
		/// <summary>
		/// No constructor sets this; it is filled only by assignment.
		/// </summary>
		[DataMember]
		public NamingRule MatchedRule { get; set; }

		public ProcessNameResponse( List<NamingRuleSet> sets, ProcessNameResult result )
		{
			_rule_sets = sets;
			Result = result;
		}
		public ProcessNameResponse( List<NamingRuleSet> sets, ProcessNameResult result, String final_name )
			: this( sets, result )
		{
			FinalName = final_name;
		}
		/// <summary>
		/// Leaves rule sets, name and matched rule null; the error constructor also leaves Result
		/// at its default.
		/// </summary>
		public ProcessNameResponse( ProcessNameResult result )
		{
			Result = result;
		}
		public ProcessNameResponse( string err )
			: base( OperationResponseLevel.Error, err )
		{
		}
	}
}
