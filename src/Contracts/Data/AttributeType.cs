using System.Reflection;
using System.Runtime.Serialization;

namespace Contracts.Data
{
    /// <summary>
    /// Values are explicit so each number keeps its meaning. String is 0 and therefore the default,
    /// and a new type would take 11.
    /// </summary>
    [DataContract]
    [Obfuscation (Exclude = true, ApplyToMembers = true)]
    public enum AttributeType
    {
        /// <summary>
        /// Attribute contains a string
        /// </summary>
        [EnumMember]
        String = 0,
        /// <summary>
        /// Attribute contains an Integer
        /// </summary>
        [EnumMember]
        Integer = 1,
        /// <summary>
        /// Attribute contains a double
        /// </summary>
        [EnumMember]
        Real = 2,
        /// <summary>
        /// Attribute contains a date
        /// </summary>
        [EnumMember]
        Date = 3,
        /// <summary>
        /// Attribute contains an enum
        /// </summary>
        [EnumMember]
        Enum = 4,
        /// <summary>
        /// Attribute contains a user (who is attributed with this file?)
        /// </summary>
        [EnumMember]
        User = 5,
        /// <summary>
        /// Attribute contains a coordinate string
        /// </summary>
        [EnumMember]
        Coordinate = 6,
        /// <summary>
        /// Attribute contains a contact
        /// </summary>
        [EnumMember]
        Contact = 7,
        /// <summary>
        /// Attribute contains a boolean
        /// </summary>
        [EnumMember]
        YesNo = 8,
        /// <summary>
        /// Address and Company follow the same fixed numbering, 9 and 10.
        /// </summary>
        [EnumMember]
        Address = 9,
        [EnumMember]
        Company = 10
    }
}
