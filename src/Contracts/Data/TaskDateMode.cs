using System.Runtime.Serialization;

namespace Contracts.Data
{
    [DataContract]
    public enum TaskDateMode
    {
        [EnumMember]
        None,
        // the date in due_date_utc / start_date_utc
        [EnumMember]
        Absolute,
        // the days in relative_due_date_days / relative_start_date_days
        [EnumMember]
        Relative
    }
}
