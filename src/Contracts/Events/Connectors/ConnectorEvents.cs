/*
 * Wraps an import model root as the payload of an import event.
 */
using System.Runtime.Serialization;

using Contracts.Data;

namespace Contracts.Events.Connectors
{
    [DataContract]
    public class ImportEventData : EventData
    {
        [DataMember] public Data.ImportModel.ModelRoot import_model;
    }
}
