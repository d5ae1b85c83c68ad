/*
 * Wraps one event status for a client and passes client_id on to the base constructor.
 */
using System;
using System.Runtime.Serialization;

namespace Contracts.Responses
{
    [DataContract]
    public class EventStatusResponse : OperationResponse
    {
        [DataMember]
        public Contracts.Data.EventStatus status;

        public EventStatusResponse(Contracts.Data.EventStatus e, Int64 client_id) : base(client_id)
        {
            status = e;
        }
    }
}
