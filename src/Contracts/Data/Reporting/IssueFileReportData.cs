/*
 * Flat data contract for one issued-file report entry: who the set was issued to, the action and
 * date, the issue set's name, version and type, the project name, the files involved, and entity
 * ids for the contact, job and issue set.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
namespace Contracts.Data.Reporting
{
    [DataContract]
    public class IssueFileReportData
    {
        [DataMember]
        public string Issued_To_First_Name { get; set; }

        [DataMember]
        public string Issued_To_Last_Name { get; set; }
        
        [DataMember]
        public IssueActionType Issue_Action { get; set; }

        [DataMember]
        public DateTime Issue_Date { get; set; }

        [DataMember]
        public string Issue_Set_Name { get; set; }

        [DataMember]
        public int Issue_Set_Version { get; set; }

        [DataMember]
        public string Issue_Set_Type_Name { get; set; }

        [DataMember]
        public string project_name { get; set; }

        [DataMember]
        public List<FileInfo> files { get; set; }

        [DataMember]
        public EntityID contact_id { get; set; }

        [DataMember]
        public EntityID job_id { get; set; }

        [DataMember]
        public EntityID issue_set_id { get; set; }
    }
   
}
