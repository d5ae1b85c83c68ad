/*
 * Response severity levels; Information is 3, so comparing values with > ranks it above Error.
 */
using System.Reflection;

namespace Contracts.Responses
{
    [Obfuscation(Exclude = true, ApplyToMembers = true)]
    public enum OperationResponseLevel
    {
        Ok = 0,
        Warning = 1,
        Error = 2,
        Information = 3
    }
}
