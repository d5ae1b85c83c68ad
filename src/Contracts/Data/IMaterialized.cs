/*
 * Single hook, AfterMaterialized, for types that need a step once they are materialized.
 */
namespace Contracts.Data
{
    public interface IMaterialized
    {
        void AfterMaterialized();
    }
}
