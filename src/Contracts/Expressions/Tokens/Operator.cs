/*
 * Operator tokens of the expression language; the trailing comments give the source symbol each
 * one matches.
 */
namespace Contracts.Expressions.Tokens
{
    public enum Operator
    {
        OpenBracket,            // (
        CloseBracket,           // )
        Equals,                 // =
        NotEquals,              // '!='
        And,                    // '*'
        Or,                     // '+'
        Comma,
        Not,                    // '!'
        Contains,               // ~        
        GreaterThan,            // '>', also '>='
        LessThan,               // '<', also '<='
        GreaterThanOrEqualTo,
        LessThanOrEqualTo,
        /// <summary>
        /// Comma and DoesntContain have no symbol noted here. Values follow declaration order, so
        /// new members belong at the end.
        /// </summary>
        DoesntContain,
    }

}
