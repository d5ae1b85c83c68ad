/*
 * Collects entity locks by type and id, registered as exclusive or not, and can merge another lock
 * set in.
 */
using Contracts.Data;
using System.Reflection;

namespace Contracts
{
    [Obfuscation(Exclude = true, ApplyToMembers = true)]
    public interface IEntityLocks
    {

       void RegisterLock(EntityType type, EntityID id, bool is_exclusive);
       bool HasLock(EntityType type, EntityID id);
       void Merge(IEntityLocks locks);
    }
}
