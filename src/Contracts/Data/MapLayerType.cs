/*
 * Lists the kinds of map layer source as an enum serialized as a data contract.
 */
using System.Runtime.Serialization;

namespace Contracts.Data
{
    [DataContract]
    public enum MapLayerType
    {
        [EnumMember]
        ArcGisServer,
        [EnumMember]
        ArcGisOnlineBaseMap,
        [EnumMember]
        WmtsLayer,
        [EnumMember]
        ShapeFile,
        [EnumMember]
        Kml
    }

}
