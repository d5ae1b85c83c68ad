/*
 * Whether the current machine owns a checkout, or whether that is unknown.
 */
using System.Runtime.Serialization;

namespace Contracts.Data
{
    [DataContract]
    public enum CheckoutOwnerMachine
    {
        [EnumMember]
        Unknown,
        [EnumMember]
        Owner,
        [EnumMember]
        NotOwner
    }
}
