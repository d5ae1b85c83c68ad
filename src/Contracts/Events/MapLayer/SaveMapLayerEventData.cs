/*
 * Serializable payload carrying a whole map layer to save.
 */
using Contracts.Data;
using System.Runtime.Serialization;

namespace Contracts.Events.MapLayer
{
	[DataContract]
	public class SaveMapLayerEventData : EventData
	{
		[DataMember]
		public Contracts.Data.MapLayer map_layer;
	}
}
