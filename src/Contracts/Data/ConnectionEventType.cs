/*
 * Connection events with fixed values: disconnect, connect, denial.
 */
using System.Reflection;

namespace Contracts.Data
{
    [Obfuscation (Exclude = true, ApplyToMembers = true)]
    public enum ConnectionEventType
    {
        Disconnect = 0,
        Connect = 1,
        Denial = 2
    }
}
