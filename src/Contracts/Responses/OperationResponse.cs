/*
 * Result record for an operation, holding an event number, a level, a message and a server-side
 * Guid. Each constructor chains into the three-argument one and fills any value it lacks with
 * EventID -1, Level Ok or an empty message.
 */
using System;
using System.Runtime.Serialization;

namespace Contracts.Responses
{
    [DataContract]
    public class OperationResponse
    {
        [DataMember]
        public long EventID { get; private set; }
        [DataMember]
        public OperationResponseLevel Level { get; private set; }
        [DataMember]
        public string Message { get; private set; }
        /// <summary>
        /// No constructor sets this value, so it stays Guid.Empty until a caller assigns it.
        /// </summary>
        [DataMember]
        public Guid ServerEventID { get; set; }

        public OperationResponse()
            : this(-1, OperationResponseLevel.Ok, "")
        {
        }

        public OperationResponse(long event_id)
            : this(event_id, OperationResponseLevel.Ok, "")
        {
        }

        public OperationResponse(OperationResponseLevel level, string message)
            : this(-1, level, message)
        {
        }

        public OperationResponse(long event_id, OperationResponseLevel level, string message)
        {
            EventID = event_id;
            Level = level;
            Message = message;
        }
    }
}
