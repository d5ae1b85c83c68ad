/*
 * Describes a preview of one version of a file, or an error, as a data contract. The file ID,
 * version and preview type are read-only once constructed, and the three-argument constructor sets
 * the type to None. local_preview_file has no DataMember, so data-contract serialization does not
 * carry it.
 */
using System;
using System.Runtime.Serialization;
using Contracts.Data;

namespace Contracts.Responses
{
    [DataContract]
    public class FilePreviewResponse : OperationResponse
    {
        #region Fields
        [DataMember]
        private EntityID _file_id;
        [DataMember]
        private Int32 _version;
        [DataMember]
        private FilePreviewType _type;

        public String local_preview_file = "";
        #endregion

        #region Constructors
        /// <summary>
        /// Leaves the file ID null, the version at 0 and the type at the default value of
        /// FilePreviewType.
        /// </summary>
        public FilePreviewResponse(Int64 id, String err) : base(id,OperationResponseLevel.Error,err)
        {
        }

        public FilePreviewResponse(Int64 id, EntityID file_id, Int32 version) : base(id)
        {
            _file_id = file_id;
            _version = version;
            _type = FilePreviewType.None;
        }

        public FilePreviewResponse(Int64 id, EntityID file_id, Int32 version, FilePreviewType type) : base(id)
        {
            _file_id = file_id;
            _version = version;
            _type = type;
        }
        #endregion

        #region Properties
        public EntityID FileID
        {
            get { return _file_id; }
        }

        public Int32 Version
        {
            get { return _version; }
        }

        public FilePreviewType Type
        {
            get { return _type; }
        }
        #endregion
    }
}
