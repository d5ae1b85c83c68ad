/*
 * Empty base contract with one subclass for e-mail, which adds a message id and a list of
 * references that starts empty when constructed.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Contracts.DocManagement
{
    [DataContract]
    public class DocumentSpecificData
    {
    }

    [DataContract]
    public class EmailDocumentSpecificData : DocumentSpecificData
    {
        [DataMember]
        public string message_id;
        [DataMember]
        public List<string> references = new List<string>();
    }
}
