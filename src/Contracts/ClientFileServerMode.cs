using System.Runtime.Serialization;

namespace Contracts
{
    /// <summary>
    /// Streamed is 0, so an unset value means streaming. Members are serialised by name.
    /// </summary>
    [DataContract]
    /// <summary>
    /// Chunked: Send or request data in chunks. This allows for a few retries in the event there are intermittent connection issues.
    /// Stream: Legacy. Send or request data through a stream. This is faster than chunking due to lower overhead.
    /// </summary>
    public enum ClientFileServerMode
    {
        [EnumMember]
        Streamed = 0,
        [EnumMember]
        Chunked = 1,
    }
}
