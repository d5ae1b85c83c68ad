/*
 * Lists the comparisons a filter can apply to an attribute value. Each member carries a
 * Description with its readable wording, and the numbers are set explicitly so stored or
 * serialized values keep their meaning if members are reordered.
 */
using System.ComponentModel;
using System.Reflection;

namespace Contracts.Data
{
    [Obfuscation(Exclude = true, ApplyToMembers = true)]
    public enum AttributeMatchOperation
    {
        [Description("equal to")]
        EqualTo = 0,
        [Description("less than")]
        LessThan = 1,
        [Description("less than or equal to")]
        LessThanEqualTo = 2,
        [Description("greater than")]
        GreaterThan = 3,
        [Description("greater than or equal to")]
        GreaterThanEqualTo = 4,
        [Description("not equal to")]
        NotEqualTo = 5,
        [Description("matches")]
        Matches = 6,
        [Description("starts with")]
        StartsWith = 7,
        [Description("ends with")]
        EndsWith = 8,
        [Description("contains")]
        Contains = 9,
        [Description("Doesn't Contain")]
        DoesntContain = 10,
        [Description("Between")]
        Between = 11
    }
}
