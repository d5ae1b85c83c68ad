/*
 * Three import actions, Create, Update and OnlySetReferences, implicitly numbered 0 to 2.
 */
namespace Contracts.Data.ImportModel
{
    public enum ImportAction
    {
        Create,
        Update,
        OnlySetReferences
    }

}
