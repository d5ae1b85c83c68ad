/*
 * Three workflow property states, declared without any serialization attributes.
 */
namespace Contracts.Data
{
    public enum WorkflowPropertyType
    {
        Invisible,
        Required,
        Optional
    }
}
