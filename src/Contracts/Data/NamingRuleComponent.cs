/*
 * Serializable building blocks of a naming rule: a base component holding text, a type, an
 * optional attribute and parsed text, plus three subclasses that add counter attribute data, a
 * character count or a mask. Each subclass constructor that takes values chains to the base
 * three-argument constructor, which first runs the two-argument one, so val and type are set
 * before parsed_text. Two subclasses fix the component type themselves, while the mask component
 * takes it from the caller.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.Serialization;

namespace Contracts.Data
{
	[DataContract]
	[Obfuscation(Exclude = true, ApplyToMembers = true)]
	public class NamingRuleComponent
	{
		/// <summary>
		/// specifies the text value of this component.
		/// </summary>
		[DataMember]
		public string val;

		/// <summary> The type of this component. </summary>
		[DataMember]
		public NamingRuleComponentType type;

		/// <summary>
		/// specifies the attribute.
		/// </summary>
		[DataMember]
		public AttributeInfo attrib;

		[DataMember]
		public string parsed_text;

		/// <summary>
		/// Leaves every field at its default: val, attrib and parsed_text are null, and type is the
		/// enum's zero value.
		/// </summary>
		public NamingRuleComponent() {}

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="val">The text value of this component.</param>
		/// <param name="type">The type of this component.</param>
		public NamingRuleComponent(string val, NamingRuleComponentType type)
		{
			this.val = val;
			this.type = type;
		}
		
		/// <summary>
		/// Runs the two-argument constructor first, then sets parsed_text; attrib stays null.
		/// </summary>
		public NamingRuleComponent(string val, NamingRuleComponentType type, string parsed_text) : this(val, type)
		{
			this.parsed_text = parsed_text;
		}
	}

	#region NamingRuleComponents
	[DataContract]
	[Obfuscation(Exclude = true, ApplyToMembers = true)]
	public class ContextFreeAttributeCounterComponent : NamingRuleComponent
	{
		[DataMember]
		public List<Tuple<AttributeInfo, int>> indexed_attribs;

		[DataMember]
		public string non_context_free_attribute_text;

		/// <summary>
		/// The type is fixed to CounterWithContextFreeAttribute, and the indexed_attribs list
		/// reference is stored as passed.
		/// </summary>
		public ContextFreeAttributeCounterComponent(string val, string parsed_text, string non_context_free_att_text, List<Tuple<AttributeInfo, int>> indexed_attribs) : base(val, NamingRuleComponentType.CounterWithContextFreeAttribute, parsed_text)
		{
			this.indexed_attribs = indexed_attribs;
			this.non_context_free_attribute_text = non_context_free_att_text;
		}

		public ContextFreeAttributeCounterComponent() {}
	}

	[DataContract]
	[Obfuscation(Exclude = true, ApplyToMembers = true)]
	public class ContextFreeAttributeWithLengthComponent : NamingRuleComponent
	{
		[DataMember]
		public int NumChars { get; set; }

		public ContextFreeAttributeWithLengthComponent() {}

		/// <summary>
		/// The type is fixed to ContextFreeAttributeWithLength; num_chars is stored as given.
		/// </summary>
		public ContextFreeAttributeWithLengthComponent(string val, string parsed_text, int num_chars) : base(val, NamingRuleComponentType.ContextFreeAttributeWithLength, parsed_text)
		{
			NumChars = num_chars;
		}
	}

	[DataContract]
	[Obfuscation(Exclude = true, ApplyToMembers = true)]
	public class NamingRuleMaskComponent : NamingRuleComponent
	{
		[DataMember]
		public string mask;

		public NamingRuleMaskComponent() {}

		/// <summary>
		/// Unlike the other two subclasses, this one lets the caller choose the component type.
		/// </summary>
		public NamingRuleMaskComponent(string val, NamingRuleComponentType type, string parsed_text, string mask) : base(val, type, parsed_text)
		{
			this.mask = mask;
		}
	}

	#endregion
}
