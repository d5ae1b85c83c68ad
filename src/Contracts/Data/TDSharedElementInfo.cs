/*
 * Describes a shared element for transport: its file info, whether the current user has it checked
 * out, a display path, project info and a header state number that starts at 0.
 */
using System;
using System.Runtime.Serialization;

namespace Contracts.Data
{
    [DataContract]
    public class TDSharedElementInfo
    {
        [DataMember]
        public FileInfo file_info;
        [DataMember]
        public Boolean is_checked_out_by_current_user;
        [DataMember]
        public String cosmetic_path;
        [DataMember]
        public TDProjectInfo proj_info; // only relevant for elements of type const ObjectKind.Project
        [DataMember]
        public Int32 header_state = 0;
    }
}
