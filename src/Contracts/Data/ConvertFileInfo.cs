/*
 * Carries what is needed to convert one file as a serializable contract: the source file, the name
 * for the result, its change data and the target folder.
 */
using System.Runtime.Serialization;

namespace Contracts.Data
{
    [DataContract]
    public class ConvertFileInfo
    {
        /// <summary>
        /// Stores the four arguments as given; no value is checked, so nulls pass straight through.
        /// </summary>
        public ConvertFileInfo(EntityID original_file_id, string converted_name, FileChangeData change_data, EntityID destination_folder_id)
        {
            OriginalFileID = original_file_id;
            ConvertedName = converted_name;
            ChangeData = change_data;
            DestinationFolderID = destination_folder_id;
        }

        [DataMember]
        public EntityID OriginalFileID { get; set; }
        [DataMember]
        public string ConvertedName { get; set; }
        [DataMember]
        public FileChangeData ChangeData { get; set; }
        [DataMember]
        public EntityID DestinationFolderID { get; set; }
    }
}
