/*
 * Two sync rule kinds, Interval (zero) and Time, with no data contract attributes.
 */
namespace Contracts.Data
{
    public enum FileServerSyncRuleType
    {
        Interval,
        Time
    }
}
