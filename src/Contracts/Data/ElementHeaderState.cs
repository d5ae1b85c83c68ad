/*
 * Three-way header lookup result; Unknown is zero, so an unset value reads as Unknown rather than
 * NotFound.
 */
namespace Contracts.Data
{
    public enum ElementHeaderState
    {
        Unknown,
        Found,
        NotFound
    }
}
