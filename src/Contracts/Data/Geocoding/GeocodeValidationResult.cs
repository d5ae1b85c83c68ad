/*
 * Reports whether an address exists and gives the corrected parsed form of that address.
 */
using System.Reflection;

namespace Contracts.Data.Geocoding
{
    [Obfuscation(Exclude = true, ApplyToMembers = true)]
    public class GeocodeValidationResult
    {
        public bool Exists { get; set; }
        public ParsedAddress CorrectAddress { get; set; }
    }
}
