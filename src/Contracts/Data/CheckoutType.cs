/*
 * Kinds of entity that can be checked out: file, folder or project.
 */
using System.Runtime.Serialization;

namespace Contracts.Data
{
    [DataContract]
    public enum CheckoutType
    {
        [EnumMember]
        File,
        [EnumMember]
        Folder,
        [EnumMember]
        TDProject
    }
}
