/*
 * Categories that email templates are grouped under, serialized by member name; the built-in
 * categories take 0 to 10 in declaration order.
 */
using System.Runtime.Serialization;

namespace Contracts.Data
{
    [DataContract]
    public enum EmailTemplateCategory
    {
        [EnumMember]
        File,
        [EnumMember]
        Task,
        [EnumMember]
        TDProject,
        [EnumMember]
        Project,
        [EnumMember]
        User,
        [EnumMember]
        Folder,
        [EnumMember]
        Note,
        [EnumMember]
        Forum,
        [EnumMember]
        General,
        [EnumMember]
        Workflow,
        [EnumMember]
        Report,
        /// <summary>
        /// Pinned at 999, clear of the implicit 0 to 10 range, so new built-in categories can go
        /// before it without a clash.
        /// </summary>
        [EnumMember]
        Custom = 999
    }
}
