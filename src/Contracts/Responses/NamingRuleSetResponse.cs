/*
 * Returns naming rule sets and a public rule_found flag; besides plain error constructors, one
 * builds an Error-level response that still carries rule sets.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

using Contracts.Data;

namespace Contracts.Responses
{
	[DataContract]
	[System.Reflection.Obfuscation(Exclude = true)]
	public class NamingRuleSetResponse : OperationResponse
	{
		[DataMember]
		List<NamingRuleSet> _rule_sets;
		/// <summary>
		/// Starts true and no constructor changes it; only a direct assignment does.
		/// </summary>
		[DataMember]
		public bool rule_found = true;

		public NamingRuleSetResponse()
		{
		}
		public NamingRuleSetResponse( List<NamingRuleSet> sets )
		{
			_rule_sets = sets;
		}
		public NamingRuleSetResponse( String err )
			: base( OperationResponseLevel.Error, err )
		{
		}
		public NamingRuleSetResponse( long id, string err )
			: base( id, OperationResponseLevel.Error, err )
		{
		}
		/// <summary>
		/// Sets Error level with an id and message but keeps the given rules, so the error and the
		/// data arrive together.
		/// </summary>
		public NamingRuleSetResponse( long id, string err, List<NamingRuleSet> rules )
			: base( id, OperationResponseLevel.Error, err )
		{
			_rule_sets = rules;
		}

		public List<NamingRuleSet> RuleSets
		{
			get
			{
				return _rule_sets;
			}
		}
	}
}
