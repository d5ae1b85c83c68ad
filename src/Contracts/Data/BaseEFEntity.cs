/*
 * Importable entity that exposes an EntityID together with two numeric properties.
 */
namespace Contracts.Data
{
    public interface BaseEFEntity : IImportTarget
    {
        EntityID id { get; set; }
        long id_id { get; set; }
        int id_serverid { get; set; }
    }
}
