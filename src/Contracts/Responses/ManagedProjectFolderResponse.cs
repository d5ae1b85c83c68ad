/*
 * Returns a project folder and its version as a serializable operation result, or instead a level
 * and message with no folder. Constructors without an event id pass 0 to the base, and the others
 * keep the given event id. Folder and Version expose only what construction set.
 */
using System;
using System.Runtime.Serialization;
using System.Reflection;

namespace Contracts.Responses
{
    [DataContract]
    [Obfuscation(Exclude = true)]
    public class ManagedProjectFolderResponse : OperationResponse
    {
        // This much needs to match the incoming response
        [DataMember]
        private Contracts.Data.ProjectFolder _folder;
        /// <summary>
        /// Keeps -1 when the response is built from a level and message, since only the folder
        /// constructors assign it.
        /// </summary>
        [DataMember]
        private Int32 _version = -1;


        public ManagedProjectFolderResponse(Contracts.Data.ProjectFolder folder, Int32 version) : base (0)
        {
            _folder = folder;
            _version = version;
        }

        public ManagedProjectFolderResponse(Contracts.Responses.OperationResponseLevel level, String message) : base (0,level,message){}


        public ManagedProjectFolderResponse(Int64 event_id, Contracts.Data.ProjectFolder folder, Int32 version) : base(event_id)
        {
            _folder = folder;
            _version = version;
        }

        public ManagedProjectFolderResponse(Int64 event_id, Contracts.Responses.OperationResponseLevel level, String message) : base(event_id,level,message)
        {}

        public Contracts.Data.ProjectFolder Folder
        {
            get { return _folder; }
        }

        public Int32 Version
        {
            get { return _version; }
        }
    }
}
