/*
 * Builds a name for a given file version, with the database passed in for any lookups.
 */
using System.Reflection;
using Contracts.Databases;

namespace Contracts.Data
{
    [Obfuscation(Exclude = true, ApplyToMembers = true)]
    public interface IPublishingNamer
    {
        string GetName(EntityID file_id, int version, IDatabase db);
    }
}
