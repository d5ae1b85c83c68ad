using Contracts.Data;

namespace Contracts.Expressions.Clauses
{
}
