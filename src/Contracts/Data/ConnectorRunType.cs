/*
 * Ways a connector run can be started, including a connection test.
 */
using System.Reflection;

namespace Contracts.Data
{
    [Obfuscation (Exclude = true, ApplyToMembers = true)]
    public enum ConnectorRunType
    {
        Full,
        AutoScheduled,
        Manual,
        PreLoadAttributes,
        ConnectionTest
    }
}
