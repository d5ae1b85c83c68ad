/*
 * Exposes a readable and writable EntityID id, the single member that IHasAttributes builds on.
 */
namespace Contracts.Data
{
    public interface IImportTarget
    {
        EntityID id { get; set; }
    }
}
