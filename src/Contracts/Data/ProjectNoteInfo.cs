/*
 * Note whose target is set to Project by its constructor, adding an identity exposed in numeric
 * parts, an external id and a creation date; it carries no data contract attributes of its own.
 */
using System;

namespace Contracts.Data
{
	public class ProjectNoteInfo : NoteInfo, BaseEFEntity, IImportTarget, IChangeTrackable
	{
		#region Constructors
		/// <summary> Default constructor. </summary>
		public ProjectNoteInfo()
			: base()
		{
			this.target = NoteTarget.Project;
		}
		#endregion

		public EntityID id { get; set; }
		/// <summary>
		/// Reading gives 0 when id is null. Writing builds a new EntityID that keeps the current
		/// server parts, or those of a fresh EntityID when id is null.
		/// </summary>
		public long id_id { get { return id == null ? 0 : id.ID; } set { var curr_id = id ?? new EntityID(); id = new EntityID(value, curr_id.ServerID, curr_id.ServerGUID); } }
		public int id_serverid { get { return id == null ? 0 : id.ServerID; } set { var curr_id = id ?? new EntityID(); id = new EntityID(curr_id.ID, value, curr_id.ServerGUID); } }
		public string external_id { get; set; }
		public DateTime created_date { get; set; }

		/// <summary>
		/// Returns an empty string, so no field of this note is included in its change tracking
		/// text.
		/// </summary>
		public string ToChangeTrackerString() => "";
	}
}
