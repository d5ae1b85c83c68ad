/*
 * Aggregate operations available: counting items or averaging their values.
 */
namespace Contracts.Data
{
    public enum AggregateFunction
    {
        Count,
        Average
    }
}
