/*
 * Treats a null EntityID, or one whose ID is 0, as empty.
 */
namespace Contracts.Data.Extensions
{
    public static class EntityIdExtensions
    {
        public static bool IsNullOrEmpty(this EntityID id)
        {
            if (id == null) return true;

            return id.ID == 0;
        }
    }
}
