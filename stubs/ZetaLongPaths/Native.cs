// Replaces the ZetaLongPaths.Native enums of the ZetaLongPaths library (not served by the NuGet registry here):
// only the members that Contracts uses, with the Win32 values they stand for.
using System;

namespace ZetaLongPaths.Native
{
    public enum CreationDisposition : uint
    {
        CREATE_NEW = 1,
        CREATE_ALWAYS = 2,
        OPEN_EXISTING = 3,
        OPEN_ALWAYS = 4,
        TRUNCATE_EXISTING = 5
    }

    [Flags]
    public enum FileAccess : uint
    {
        GENERIC_ALL = 0x10000000,
        GENERIC_WRITE = 0x40000000,
        GENERIC_READ = 0x80000000
    }

    [Flags]
    public enum FileShare : uint
    {
        SHARE_WRITE = 0x00000002
    }

    /// <summary>
    /// Same values as System.IO.FileAttributes; Contracts converts between the two by casting.
    /// </summary>
    [Flags]
    public enum FileAttributes : uint
    {
    }
}
