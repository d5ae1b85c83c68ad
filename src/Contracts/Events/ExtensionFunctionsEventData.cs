/*
 * Carries free-form custom data as a string, together with the Guid of the extension it targets.
 */
using System;
using System.Reflection;
using System.Runtime.Serialization;

namespace Contracts.Events
{
    [DataContract, Obfuscation(Exclude=true,ApplyToMembers=true)]
    public class ExtensionEventData : EventData
    {
        [DataMember] public string custom_data;
        [DataMember] public Guid extension_id;
    }

}
