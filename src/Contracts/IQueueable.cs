using Contracts.Databases;
using System;

namespace Contracts
{
    /// <summary>
    /// Also IDisposable, so whoever queues an operation must dispose of it.
    /// </summary>
    public interface IQueueable : IDisposable
    {
        /// <summary>
        /// Get the entities that need to be locked in order for this operation to proceed with its execution.
        /// </summary>
        void GetEntitiesToLock(IEntityLocks locks, IDatabase db);
    }
}
