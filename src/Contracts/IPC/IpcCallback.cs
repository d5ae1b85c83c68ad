/*
 * Callbacks for asynchronous pipe connections: OnAsyncConnect returns per-connection state through
 * out, and OnAsyncMessage and OnAsyncDisconnect take a state parameter.
 */
using System.IO.Pipes;

namespace Contracts.IPC
{
    public interface IpcCallback
    {
        void OnAsyncConnect(PipeStream pipe, out object state);
        void OnAsyncDisconnect(PipeStream pipe, object state);
        void OnAsyncMessage(PipeStream pipe, byte[] data,
                            int bytes, object state);
    }
}
