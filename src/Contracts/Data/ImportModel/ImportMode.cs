using System.Reflection;

namespace Contracts.Data.ImportModel
{
    /// <summary>
    /// Describes how the incoming imported data should be imported
    /// </summary>
    [Obfuscation(Exclude = true, ApplyToMembers = true)]
    public enum ImportMode
    {
        /// <summary>
        /// Insert any new data as well as just updating existing data that exists in TD.
        /// Missing data is left in TD
        /// </summary>
        InsertOrUpdate,

        /// <summary>
        /// Only insert new data into TD. Any conflicting data is ignored
        /// </summary>
        Insert,

        /// <summary>
        /// Ignore any data that is imported and only set up areas and references in TD
        /// </summary>
        OnlySetReferences,

        /// <summary>
        /// Only update existing values. Ignore any new data (so tasks, etc. that are not in the TD definition are ignored)
        /// </summary>
        Update,
    }
}
