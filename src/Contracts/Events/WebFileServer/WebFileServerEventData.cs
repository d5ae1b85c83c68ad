/*
 * Wraps web file server configuration data as an event payload.
 */
using System.Runtime.Serialization;

using Contracts.Data;

namespace Contracts.Events.WebFileServer
{
    [DataContract]
    public class ConfigureWebFileServerEventData : EventData
    {
        [DataMember] public WebFileServerData data;
    }
}
