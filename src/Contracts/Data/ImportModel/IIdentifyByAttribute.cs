/*
 * Lets an import-model object receive an attribute through IdentifyByAttribute.
 */
namespace Contracts.Data.ImportModel
{
    public interface IIdentifyByAttribute
    {
        void IdentifyByAttribute(IAttribute attrib);
    }
}
