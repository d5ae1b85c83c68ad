/*
 * Serializable payload naming the map layer to delete.
 */
using Contracts.Data;
using System.Runtime.Serialization;

namespace Contracts.Events.MapLayer
{
	[DataContract]
	public class DeleteMapLayerEventData : EventData
	{
		[DataMember]
		public EntityID map_layer_id;
	}
}
