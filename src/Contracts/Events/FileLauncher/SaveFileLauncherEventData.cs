/*
 * Serializable payload carrying a whole file launcher to save.
 */
using Contracts.Data;
using System.Runtime.Serialization;

namespace Contracts.Events.FileLauncher
{
	[DataContract]
	public class SaveFileLauncherEventData : EventData
	{
		[DataMember]
		public Contracts.Data.FileLauncher file_launcher;
	}
}
