using System.Runtime.Serialization;
using Contracts.Expressions.Properties;

namespace Contracts.Data.TDProject
{
    /// <summary>
    /// Pairs a server folder record with the local filesystem path used for it.
    /// </summary>
    [DataContract]
    public class TDCustomisationFolderDetails
    {
        [DataMember]
        public ProjectFolder server_folder;

        // This is the folder path in the local filesystem.  It's useful to push this to
        // the relevant customisation as it can be used as an argument to executables.
        // e.g. a task type can include an archiver with a directory of the task as an option.
        [DataMember]
        public string local_folder_path;
    }
}
