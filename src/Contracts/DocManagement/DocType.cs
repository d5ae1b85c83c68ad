/*
 * Pairs a file extension with a display name; the constructor only copies both arguments into the
 * serialized fields.
 */
using System.Runtime.Serialization;

namespace Contracts.DocManagement
{
    [DataContract]
    public class DocType
    {
        [DataMember]
        public string extension;
        [DataMember]
        public string cosmetic_name;

        public DocType(string extension, string cosmetic_name)
        {
            this.extension = extension;
            this.cosmetic_name = cosmetic_name;
        }
    }
}
