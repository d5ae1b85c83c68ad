/*
 * Returns task search result nodes or an error message. Because res_nodes starts as an empty list,
 * a response built by either constructor has a non-null list.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Contracts.Data;

namespace Contracts.Responses
{
    [DataContract]
    public class TaskSearchResponse : OperationResponse
    {
        [DataMember]
        public List<TaskSearchResultNode> res_nodes = new List<TaskSearchResultNode>();

        public TaskSearchResponse(Int64 event_id, String err) : base(event_id,OperationResponseLevel.Error,err)
        {
        }

        public TaskSearchResponse(Int64 event_id) : base(event_id)
        {
        }
    }
}
