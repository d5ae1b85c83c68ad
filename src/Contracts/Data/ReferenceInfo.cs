using System.Runtime.Serialization;
using Contracts.DocManagement;

namespace Contracts.Data
{
	/// <summary>
	/// Instances of this class represent document reference information for a specific file.
	/// It is used to transmit information about one referencing file at at time and generally
	/// will make up all or part of the payload when transmiting referencing file info to and from
	/// the data store.
	/// </summary>
	[DataContract]
	public class ReferenceInfo
	{
		/// <summary>
		/// specifies the unique identifier for a particular versioned file entry that makes a call on another file.
		/// </summary>
		[DataMember]
		public EntityID file_id;

		/// <summary>
		/// specifies the document type specified when the associated file was created.
		/// </summary>
		[DataMember]
		public DocumentType doc_type;

		/// <summary>
		/// specifies the reference mode specified when the associated file was created.
		/// </summary>
		[DataMember]
		public ReferenceMode ref_mode;

		/// <summary> The version of this file. </summary>
		[DataMember]
		public int version = -1;

		/// <summary> The reference version. </summary>
		[DataMember]
		public int ref_version = -1;

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="id">The identifier.</param>
		/// <param name="type">The type.</param>
		/// <param name="mode">The mode.</param>
		public ReferenceInfo(EntityID id, DocumentType type, ReferenceMode mode)
		{
			file_id = id;
			doc_type = type;
			ref_mode = mode;
		}

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="id">The identifier.</param>
		/// <param name="type">The type.</param>
		/// <param name="mode">The mode.</param>
		public ReferenceInfo(EntityID id, DocumentType type, ReferenceMode mode, int version)
		{
			file_id = id;
			doc_type = type;
			ref_mode = mode;
			this.version = version;
		}

		/// <summary>
		/// returns true if this reference information belongs to a cad drawing.
		/// </summary>
		/// <returns>true if this reference information belongs to a cad drawing, otherwise false.</returns>
		public bool IsCadDrawingType()
		{
			if (doc_type == DocumentType.DWG
				|| doc_type == DocumentType.DWF)
			{
				return true;
			}
			return false;
		}
	}
}
