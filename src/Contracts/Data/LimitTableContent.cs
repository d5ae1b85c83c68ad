using System.Reflection;

namespace Contracts.Data
{
    /// <summary>
    /// A flag for the maximum complexing criterion for a query table
    /// </summary>
    [Obfuscation(Exclude = true, ApplyToMembers = true)]
    public enum LimitTableContent
    {
        NoLimit = 0,
        /// <summary>
        /// The first level in the hierarchy
        /// </summary>
        Project = 1, 
        /// <summary>
        /// The second level in the hierarchy
        /// </summary>
        Folder = 2,
        /// <summary>
        /// The third level in the hierarchy
        /// </summary>
        ForumCategory = 3,
        /// <summary>
        /// The fourth level in the hierarchy
        /// </summary>
        Forum = 4,
        /// <summary>
        /// The lowest level in the hierarchy
        /// </summary>
        File = 5
    }
}
