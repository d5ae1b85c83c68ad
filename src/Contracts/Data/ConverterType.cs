/*
 * Converter kinds: a user-defined converter or one of the built-in conversions to PDF or TIFF,
 * serialized as a data contract.
 */
using System.Runtime.Serialization;

namespace Contracts.Data
{
    [DataContract]
    public enum ConverterType
    {
        [EnumMember]
        User,
        [EnumMember]
        InBuiltOfficeToPDF,
        [EnumMember]
        InBuiltDWGToPdf,
        [EnumMember]
        InBuiltOfficeToLINZTiff,
        [EnumMember] 
        InBuiltPDFToLINZTiff,
        [EnumMember] 
        InBuiltJPGToLINZTiff,
        [EnumMember] 
        InBuiltTXTToLINZTiff
    }
}
