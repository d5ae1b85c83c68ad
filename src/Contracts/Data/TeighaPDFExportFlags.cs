/*
 * Flags enum with no named members, so only its default value 0 exists, and it has no name.
 */
using System;
using System.Runtime.Serialization;

namespace Contracts.Data
{
    [Flags]
    [DataContract]
    public enum TeighaPDFExportFlags
    {
    }
}
