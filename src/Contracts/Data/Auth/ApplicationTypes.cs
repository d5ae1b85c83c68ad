/*
 * Names two application kinds with fixed numeric values 0 and 1.
 */
namespace Contracts.Data.Auth
{
    public enum ApplicationTypes
    {
        JavaScript = 0,
        NativeConfidential = 1
    }
}
