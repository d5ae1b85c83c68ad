/*
 * Flags that choose which parts of a job go into a package. A property grid shows each flag under
 * the Job Parameters category with its DisplayName. Unlike FolderParameters, this class has no
 * flags for files, folder layout or latest file version only.
 */
using System.Runtime.Serialization;
using System.ComponentModel;

namespace Contracts.Data
{
   [DataContract]
   public class ProjectParameters
   {
      /// <summary>
      /// Sets all eleven flags to true, so a new instance includes every part. A serializer that
      /// skips constructors, as DataContractSerializer does, leaves every flag false. Members
      /// missing from the serialized data likewise come back false.
      /// </summary>
      public ProjectParameters()
      {
         package_permissions = true;
         package_file_change_attributes = true;
         package_file_attributes = true;
         package_forums = true;
         package_issues = true;
         package_naming_rules = true;
         package_tasks = true;
         package_team = true;
         package_notes = true;
         package_notifications = true;
         package_associations = true;
      }

      [Category("Job Parameters")]
      [DisplayName("Package permissions")]
      [DataMember]
      public bool package_permissions { get; set; }

      [Category("Job Parameters")]
      [DisplayName("Package file change attribute settings")]
      [DataMember]
      public bool package_file_change_attributes { get; set; }

      [Category("Job Parameters")]
      [DisplayName("Package file attribute settings")]
      [DataMember]
      public bool package_file_attributes { get; set; }

      [Category("Job Parameters")]
      [DisplayName("Package forums")]
      [DataMember]
      public bool package_forums { get; set; }

      [Category("Job Parameters")]
      [DisplayName("Package file naming settings")]
      [DataMember]
      public bool package_naming_rules { get; set; }

      [Category("Job Parameters")]
      [DisplayName("Package notification settings")]
      [DataMember]
      public bool package_notifications { get; set; }

      [Category("Job Parameters")]
      [DisplayName("Package tasks")]
      [DataMember]
      public bool package_tasks { get; set; }

      [Category("Job Parameters")]
      [DisplayName("Package notes")]
      [DataMember]
      public bool package_notes { get; set; }

      [Category("Job Parameters")]
      [DisplayName("Package issues")]
      [DataMember]
      public bool package_issues { get; set; }

      [Category("Job Parameters")]
      [DisplayName("Package team")]
      [DataMember]
      public bool package_team { get; set; }

      [Category("Job Parameters")]
      [DisplayName("Package job associations")]
      [DataMember]
      public bool package_associations { get; set; }
   }
}
