/*
 * Fields to group by; Assignee aliases None at 0, so EnumAttribute is 1.
 */
namespace Contracts.Data
{
    public enum GroupByField
    {
        None,
        /// <summary>
        /// Because this shares 0 with None, ToString on value 0 may return either name.
        /// </summary>
        Assignee = None,
        EnumAttribute,
        Date,
        TaskStatus
    }
}
