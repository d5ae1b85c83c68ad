/*
 * Memory stream that reads chunks from another stream and reports each read through a progress
 * event.
 */
using System.IO;

namespace Contracts
{
    public delegate void HandleProgressChanged(UploadStream stream, long current_read, long bytes_read, long length, double cur_bytes_per_second);
    public class UploadStream : MemoryStream
    {
        public event HandleProgressChanged OnProgressChanged;

        /// <summary>
        /// Hides the base Write and forwards to it unchanged.
        /// </summary>
        public new void Write(byte[] buffer, int offset, int count)
        {
            base.Write(buffer, offset, count);
        }

        /// <summary>
        /// Fills the buffer from input_stream, not from this stream, then passes this stream's
        /// Position and Length, the count just read, and that count again as a double to any
        /// subscriber.
        /// </summary>
        public int Read(Stream input_stream, byte[] buffer, int offset, int count)
        {
            int bytes_read = input_stream.Read(buffer, offset, count);
            if (this.OnProgressChanged != null)
            {
                this.OnProgressChanged(this, Position, bytes_read, Length, bytes_read / 1.0f);
            }
            return bytes_read;
        }

    }
}
