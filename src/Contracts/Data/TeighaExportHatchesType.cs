/*
 * Data contract enum with three members: kBitmap (0), kDrawing (1) and kPdfPaths (2).
 */
using System.Runtime.Serialization;

namespace Contracts.Data
{
    [DataContract]
    public enum TeighaExportHatchesType
    {
        [EnumMember]
        kBitmap,
        [EnumMember]
        kDrawing,
        [EnumMember]
        kPdfPaths
    }
}
