/*
 * Date range choices; None is zero, so default(DateRange) means no range.
 */
namespace Contracts.Data
{
    public enum DateRange : int
    {
        None = 0,
        Last30Days = 1
    }
}
