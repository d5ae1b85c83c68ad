/*
 * Lets an import-model object receive a property name as a string.
 */
namespace Contracts.Data.ImportModel
{
    public interface IIdentifyByProperty
    {
        void IdentifyByProperty(string property_name);
    }
}
