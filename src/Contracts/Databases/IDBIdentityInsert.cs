/*
 * Empty marker interface that declares no members, so implementing it requires nothing.
 */
namespace Contracts.Databases
{
    public interface IDBIdentityInsert
    {
    }
}
