/*
 * Describes how a task repeats: a pattern with a numeric value, a recurrence count, an end date,
 * and prefix and suffix strings.
 */
using System;
using System.Runtime.Serialization;

namespace Contracts.Data
{
    [DataContract]
    public class TaskRecurrence
    {
        [DataMember]
        public TaskRecurrencePattern pattern;
        [DataMember]
        public int pattern_value;

        [DataMember]
        public int number_of_recurrences;
        [DataMember]
        public DateTime end_date;

        [DataMember]
        public string prefix;
        [DataMember]
        public string suffix;
    }
}
