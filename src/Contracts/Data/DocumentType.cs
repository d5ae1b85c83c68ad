/*
 * Names the kinds of document the system tells apart. Members are serialized by name through the
 * data contract, and their implicit values count up from DWG at zero.
 */
using System.Reflection;
using System.Runtime.Serialization;

namespace Contracts.Data
{
    [DataContract]
    [Obfuscation(Exclude = true, ApplyToMembers = true)]
    public enum DocumentType
    {
        [EnumMember]
        DWG,
        [EnumMember]
        Excel,
        [EnumMember]
        Word,
        [EnumMember]
        Text,
        [EnumMember]
        PDF,
        [EnumMember]
        MSG,
        [EnumMember]
        BinaryWord,
        [EnumMember]
        BinaryExcel,
        [EnumMember]
        Other,
        [EnumMember]
        HTML,
        [EnumMember]
        XML,
        [EnumMember]
        CamtasiaProject,
        [EnumMember]
        GenericImage, // TIFFs, JPEGs, PNGs, etc.
        [EnumMember]
        MXInputFile,
        [EnumMember]
        SWMMXPFile,
        [EnumMember]
        DST,
        /// <summary>
        /// DWF is last, at 16; adding members here keeps the earlier numbers unchanged.
        /// </summary>
        [EnumMember]
        DWF
    }
}
