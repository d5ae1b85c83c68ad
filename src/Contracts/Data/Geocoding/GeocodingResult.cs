/*
 * Holds a geocoding outcome: a status flag, X and Y coordinates as doubles, and a float score.
 */
using System.Reflection;

namespace Contracts.Data.Geocoding
{
    [Obfuscation(Exclude = true, ApplyToMembers = true)]
    public class GeocodingResult
    {
        public bool Status { get; set; }
        public double X { get; set; }
        public double Y { get; set; }
        public float Score { get; set; }
    }
}
