/*
 * Kinds of component a naming rule is built from, serialized by member name, with explicit values
 * 1 to 10.
 */
using System.Reflection;
using System.Runtime.Serialization;

namespace Contracts.Data
{
    [DataContract]
    [Obfuscation(Exclude = true, ApplyToMembers = true)]
    public enum NamingRuleComponentType
    {
        /// <summary>
        /// Numbering starts at 1, so default(NamingRuleComponentType), value 0, matches no member
        /// and Enum.IsDefined returns false for it.
        /// </summary>
        [EnumMember]
        FixedText = 1,
        [EnumMember]
        FreeText = 2,
        [EnumMember]
        FreeTextRequired = 3,
        [EnumMember]
        NamedText = 4,
        [EnumMember]
        ContextFreeAttribute = 5,
        [EnumMember]
        ServerProcessed = 6,
        [EnumMember]
        ServerProcessedCounter = 7,
        [EnumMember]
        CounterWithContextFreeAttribute = 8,
        [EnumMember]
        FileName = 9,
        [EnumMember]
        ContextFreeAttributeWithLength = 10
    }
}
