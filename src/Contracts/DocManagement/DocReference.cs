/*
 * Pairs a file path with a ReferenceMode; the constructor only copies both arguments into the
 * public serialized fields.
 */
using Contracts.Data;
using System.Runtime.Serialization;

namespace Contracts.DocManagement
{
    [DataContract]
    public class DocReference
    {
        [DataMember]
        public string file_path;
        [DataMember]
        public ReferenceMode ref_mode;

        public DocReference(string file_path, ReferenceMode ref_mode)
        {
            this.file_path = file_path;
            this.ref_mode = ref_mode;
        }
    }
}
