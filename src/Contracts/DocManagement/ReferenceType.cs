/*
 * A data contract enum that declares no named values at all.
 */
using System.Runtime.Serialization;

namespace Contracts.DocManagement
{
    [DataContract]
    public enum ReferenceType
    {
    }
}
