/*
 * Preview formats a file can be shown in; None is last, at 5, so it is not the zero default.
 */
using System.Runtime.Serialization;

namespace Contracts.Data
{
    [DataContract]
    public enum FilePreviewType
    {
        [EnumMember]
        Image,
        [EnumMember]
        Text,
        [EnumMember]
        RTF,
        [EnumMember]
        HTML,
        [EnumMember]
        PPTX,
        [EnumMember]
        None
    }
}
