/*
 * Serializable payload carrying a list of map layers together with a project id.
 */
using Contracts.Data;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Contracts.Events.MapLayer
{
	[DataContract]
	public class UpdateMapLayerListEventData : EventData
	{
		[DataMember]
		public List<Contracts.Data.MapLayer> map_layers;

		[DataMember]
		public Contracts.Data.EntityID project_id;
	}
}
