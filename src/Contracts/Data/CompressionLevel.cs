/*
 * Compression levels ordered from None up to Maximum.
 */
using System.Reflection;

namespace Contracts.Data
{
    [Obfuscation(ApplyToMembers = true, Exclude = true)]
    public enum CompressionLevel
    {
        None,
        Fastest,
        Fast,
        Normal,
        High,
        Maximum
    }
}
