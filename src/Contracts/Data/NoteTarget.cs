/*
 * Entity kinds a note can attach to, with File as the zero default.
 */
namespace Contracts.Data
{
	using System.Reflection;

	[Obfuscation(Exclude = true, ApplyToMembers = true)]
	public enum NoteTarget
	{
		File,
		Project,
		TDProject,
		Folder,
		Task,
		Company,
		Contact
	}
}
