/*
 * Bundles the input for a geocoding request: a token, the address either as a structured Address
 * or as a string, and an integer minimum score.
 */
using System.Reflection;

namespace Contracts.Data.Geocoding
{
    [Obfuscation(Exclude = true, ApplyToMembers = true)]
    public class GeocodeParameters
    {
        public string Token { get; set; }
        public Address Address { get; set; }
        public string AddressString { get; set; }
        public int minimum_score_for_arcgis { get; set; }
    }
}
