/*
 * Storage kinds a file store may be, with DiskStore as the zero default and AzureBlobStore at 4.
 */
using System.Runtime.Serialization;

namespace Contracts.Data
{
    [DataContract]
    public enum FileStoreType
    {
        [EnumMember]
        DiskStore,
        [EnumMember]
        DeltaStore,
        [EnumMember]
        FakeStore,
        [EnumMember]
        ProxyStore,
        [EnumMember]
        AzureBlobStore
    }
}
