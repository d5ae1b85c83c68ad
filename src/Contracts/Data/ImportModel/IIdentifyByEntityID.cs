/*
 * Lets an import-model object receive an EntityID through IdentifyByEntityID.
 */
namespace Contracts.Data.ImportModel
{
    public interface IIdentifyByEntityID
    {
        void IdentifyByEntityID(EntityID entity_id);
    }
}
