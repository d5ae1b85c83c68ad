/*
 * Bit flags with power-of-two values, so options combine; IconOnly | InCacheOnly is 20.
 */
using System;

namespace Contracts.DocManagement
{
    [Flags]
    public enum ThumbnailOptions
    {
        None = 0,
        BiggerSizeOk = 1,
        InMemoryOnly = 2,
        IconOnly = 4,
        ThumbnailOnly = 8,
        InCacheOnly = 16
    }
}
