/*
 * Serializable payload naming the folder whose checkout is cancelled.
 */
using Contracts.Data;
using System.Runtime.Serialization;

namespace Contracts.Events.Folders
{
	[DataContract]
	public class CancelFolderCheckoutEventData : EventData
	{
		[DataMember]
		public EntityID folder_id;
	}
}
