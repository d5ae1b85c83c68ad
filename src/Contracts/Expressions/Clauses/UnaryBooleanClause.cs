using Contracts.Expressions.CommonFunctions;

namespace Contracts.Expressions.Clauses
{
}
