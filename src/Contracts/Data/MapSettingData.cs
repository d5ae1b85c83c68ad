/*
 * Bundles the map layers with a list of settings, each setting a pair of strings.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Contracts.Data
{
	[DataContract]
	public class MapSettingData
	{
		[DataMember]
		public List<MapLayer> map_layers;

		[DataMember]
		public List<Tuple<string, string>> settings;
	}
}
