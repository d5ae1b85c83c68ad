/*
 * How a naming rule captures values: square brackets, round brackets or free text.
 */
namespace Contracts
{
    public enum NamingRuleCaptureType
    {
        SquareBrackets,
        RoundBrackets,
        FreeText
    }
}
