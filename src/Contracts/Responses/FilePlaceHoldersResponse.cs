using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Contracts.Data;

namespace Contracts.Responses
{
    /// <summary>
    /// In response to asking the server to fix place holders within the requested
    /// data
    /// </summary>
    [DataContract]
    public class FilePlaceHoldersResponse : OperationResponse
    {
        #region Fields
        [DataMember]
        public List<FilePlaceHolder> found_place_holders;
        [DataMember]
        public HashSet<String> unresolved_attribs;
        /// <summary>
        /// server may do forced replacements instead of response to a user that
        /// may not know all the place holders
        /// </summary>
        [DataMember]
        public Dictionary<String, String> replacements;
        #endregion

        public FilePlaceHoldersResponse(Int64 event_id)
            : base(event_id)
        {
        }
    }
}
