namespace Contracts.Expressions.Clauses
{
}
