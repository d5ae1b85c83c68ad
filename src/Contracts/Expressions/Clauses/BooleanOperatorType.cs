/*
 * The two boolean connectives that join expression clauses, AND and OR.
 */
namespace Contracts.Expressions.Clauses
{
    public enum BooleanOperatorType
    {
        AND,
        OR,
    }
}
