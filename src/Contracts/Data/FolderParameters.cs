/*
 * Flags that choose which parts of a folder go into a package. A property grid shows each flag
 * under the Folder Parameters category with its DisplayName.
 */
using System.Runtime.Serialization;
using System.ComponentModel;

namespace Contracts.Data
{
	[DataContract]
	public class FolderParameters{
      [Category("Folder Parameters")]
      [DisplayName("Package permissions")]
      [DataMember]
      public bool package_permissions { get; set; }

      [Category("Folder Parameters")]
      [DisplayName("Package file change settings")]
      [DataMember]
      public bool package_file_change_attributes { get; set; }

      [Category("Folder Parameters")]
      [DisplayName("Package file settings")]
      [DataMember]
      public bool package_file_attributes { get; set; }

      [Category("Folder Parameters")]
      [DisplayName("Package file naming settings")]
      [DataMember]
      public bool package_naming_rules { get; set; }

      [Category("Folder Parameters")]
      [DisplayName("Package notification settings")]
      [DataMember]
      public bool package_notifications { get; set; }

      [Category("Folder Parameters")]
      [DisplayName("Package notes")]
      [DataMember]
      public bool package_notes { get; set; }

      [Category("Folder Parameters")]
      [DisplayName("Package folder layout")]
      [DataMember]
      public bool package_folder_layout { get; set; }

      [Category("Folder Parameters")]
      [DisplayName("Package all files")]
      [DataMember]
      public bool package_files { get; set; }

      [Category("Folder Parameters")]
      [DisplayName("Package folder associations")]
      [DataMember]
      public bool package_associations { get; set; }

      [Category("Folder Parameters")]
      [DisplayName("Package last file version only")]
      [DataMember]
      public bool package_latest_file_version_only { get; set; }

      /// <summary>
      /// Sets every flag to true except package_latest_file_version_only, which keeps the bool
      /// default of false. A serializer that skips constructors, as DataContractSerializer does,
      /// does not apply these defaults. Members missing from the serialized data then come back
      /// false.
      /// </summary>
      public FolderParameters()
      {
         package_permissions = true;
         package_file_change_attributes = true;
         package_file_attributes = true;
         package_files = true;
         package_folder_layout = true;
         package_naming_rules = true;
         package_notes = true;
         package_notifications = true;
         package_associations = true;
      }
   }
}
