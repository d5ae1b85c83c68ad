/*
 * Exposes a read-only QueueHash string for items kept in a persisted queue.
 */
namespace Contracts.Data
{
    public interface IPersistedQueueable
    {
        string QueueHash{get;}
    }
}
