/*
 * Pairs an enum EntityID with its string form, as a plain serializable holder without
 * data-contract attributes.
 */
using System;

namespace Contracts.Data.ImportModel
{
    [Serializable,System.Reflection.Obfuscation(Exclude = true, ApplyToMembers = true)]
	public class EnumValue
	{
		public EntityID enum_id { get; set; }
		public string	string_value { get; set; }
	}
}
