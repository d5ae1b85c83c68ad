/*
 * Mutable struct that bundles a pipe stream, caller state and a byte buffer.
 */
using System.IO.Pipes;

namespace Contracts.IPC
{
    internal struct IpcPipeData
    {
        public PipeStream pipe;
        public object state;
        public byte[] data;
    }
}
