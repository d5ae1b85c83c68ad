using System.Runtime.Serialization;

namespace Contracts.Data
{
    /// <summary>
    /// No member is 0, so default(DataSetType) is unnamed. Custom at 999 leaves 2 to 998 free for
    /// new types.
    /// </summary>
    [DataContract]
    public enum DataSetType
    {
        /// <summary>
        /// Used for external authorised applications to store dashboards to be viewed within Synergy, after this is performed it is typically attributed to a job in-process
        /// </summary>
        [EnumMember]
        Revit = 1,
        /// <summary>
        /// Used by external site customisations. Do NOT use in the base Synergy code. If you are adding something which might be customised, consider creating a new data set type so it can be
        /// handled by all clients.
        /// </summary>
        [EnumMember]
        Custom = 999
    }
}
