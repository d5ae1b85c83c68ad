using System.Runtime.Serialization;

namespace Contracts.Data
{
    [DataContract]
    public enum DataTransferMode
    {
        [EnumMember]
        Normal, // ordinary stream outputs
        [EnumMember]
        Zipped, // gzipped outputs
        [EnumMember]
        Delta // only returns the differences to the destination file
    }
}
