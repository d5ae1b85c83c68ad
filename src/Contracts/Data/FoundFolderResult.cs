using System.Reflection;

namespace Contracts.Data
{
	/// <summary>
	/// Result of a FoundFolder lookup.
	/// </summary>
	[Obfuscation(Exclude = true, ApplyToMembers = true)]
	public class FoundFolderResult
	{
		/// <summary>
		/// True if a folder was found.
		/// </summary>
		public bool success;

		/// <summary>
		/// Project id of the given session.
		/// </summary>
		public EntityID project_id;
		
		/// <summary>
		/// The ID of the found folder (if any).
		/// </summary>
		public EntityID folder_id;

		/// <summary>
		/// An error message (if any).
		/// </summary>
		public string error;
	}
}
