/*
 * Geocoding providers to choose from; every provider except None carries a Description attribute
 * with display text, so code that reads it must handle None having none.
 */
using System.Runtime.Serialization;
using System.ComponentModel;

namespace Contracts.Data
{
    [DataContract]
    public enum GeocodeProviderType
    {
        [EnumMember]
        None,
        [EnumMember]
        [Description("ArcGIS Online")]        
        ArcGisOnline,
        [EnumMember]
        [Description("ArcGIS Server")]        
        ArcGisServer,
        [EnumMember]
        [Description("oblazo Synergy (AUS / NZ only)")]
        SynergyProvider
    }
}
