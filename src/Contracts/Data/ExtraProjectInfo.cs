/*
 * Carries two extra integer counts for a project, num_notes and num_assocs.
 */
using System.Runtime.Serialization;

namespace Contracts.Data
{
    [DataContract]
    public class ExtraProjectInfo
    {
        [DataMember]
        public int num_notes;

        [DataMember]
        public int num_assocs;
    }
}
