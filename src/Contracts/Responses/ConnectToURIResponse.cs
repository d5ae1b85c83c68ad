/*
 * Returns the identifiers and project information found for a connect request as public
 * data-contract fields. Both constructors leave every one of these fields null, and the string
 * constructor marks the response as an error carrying that message.
 */
using System.Runtime.Serialization;
using System.Reflection;

namespace Contracts.Responses
{
    [DataContract]
    [Obfuscation(Exclude = true)]
    public class ConnectToURIResponse : OperationResponse
    {
        #region Fields
        [DataMember]
        public Contracts.Data.EntityID folder_id;
        [DataMember]
        public Contracts.Data.ProjectInfo proj_info;
        [DataMember]
        public Contracts.Data.EntityID file_id;
        [DataMember]
        public Contracts.Data.EntityID td_project_id;
        #endregion

        #region Constructors
        public ConnectToURIResponse() : base() { }

        public ConnectToURIResponse(string err) : base(OperationResponseLevel.Error, err) { }
        #endregion
    }
}
