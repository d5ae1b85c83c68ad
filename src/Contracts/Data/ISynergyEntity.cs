using LumenWorks.Framework.IO.Csv;
using System;

namespace Contracts.Data
{
    /// <summary>
    /// Indicates a class persists itself as a synergy entity
    /// </summary>
    public interface ISynergyEntity
    {
        EntityID id { get; set; }
        EntityType Type { get; }
    }
}
