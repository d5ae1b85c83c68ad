/*
 * Serializable payload naming the file launcher to delete.
 */
using Contracts.Data;
using System.Runtime.Serialization;

namespace Contracts.Events.FileLauncher
{
	[DataContract]
	public class DeleteFileLauncherEventData : EventData
	{
		[DataMember]
		public EntityID launcher_id;
	}
}
