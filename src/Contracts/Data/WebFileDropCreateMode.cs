/*
 * Data contract enum with a single member, New_Folder, whose value is 0.
 */
using System.Runtime.Serialization;

namespace Contracts.Data
{
    [DataContract]
    public enum WebFileDropCreateMode
    {
        [EnumMember]
        New_Folder
    }
}
