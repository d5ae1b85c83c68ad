/*
 * Has no members of its own, so the event type alone carries the request.
 */
namespace Contracts.Events.Users
{
    using System.Runtime.Serialization;

    [DataContract]
    public class AllocateMissingPersonalProjectEventData : EventData
    {
    }
}
