/*
 * Data contract enum with a single member, RemindRelativeToDueDate, whose value is 0.
 */
using System.Runtime.Serialization;

namespace Contracts.Data
{
    [DataContract]
    public enum TaskReminderType
    {
        [EnumMember]
        RemindRelativeToDueDate
    }
}
