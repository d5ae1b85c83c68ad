/*
 * Three kinds of workflow data capture, each an EnumMember so data contracts carry it by name.
 */
using System;
using System.Runtime.Serialization;

namespace Contracts.Data
{
    [DataContract, Serializable]
    public enum WorkflowDataCaptureType
    {
        [EnumMember]
        Attribute,
        [EnumMember]
        Property,
        [EnumMember]
        Association
    }
}
