/*
 * Runs two demonstrations against the Contracts library. First it parses a text condition over
 * $-prefixed variables into a clause and prints whether the clause holds for a dictionary of
 * values. Then it writes a FileInfo with the latest binary writer into a memory stream and reads
 * it back with SerializingBinaryReader. The write, flush, rewind and read must happen in that
 * order on the same stream.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Contracts.Data;
using Contracts.Expressions;
using Contracts.Serialization;

namespace Example
{
    public static class Program
    {
        public static void Main()
        {
            // A condition evaluated by the expression parser.
            var condition = "$Status = \"Open\" AND $Priority != 1";
            var variables = new Dictionary<string, object> { { "Status", "open" }, { "Priority", 2 } };
            var clause = Parser.TokenizeAndParseComparison(condition, condition, new ParserParameters());
            Console.WriteLine("{0} with Status=open, Priority=2: {1}", condition, clause.IsTrue(variables));

            // A file written by the binary serializer and read back.
            var file = new Contracts.Data.FileInfo { file_id = new EntityID(42, 3, Guid.NewGuid()), file_name = "plan.dwg", file_size = 1024, path = "/projects/plan.dwg" };
            using (var stream = new MemoryStream())
            {
                // The same version is passed to CreateWriter and printed, so the output names the
                // writer that produced the bytes.
                var version = SerializingBinaryWriterFactory.GetLatestWriterVersion();
                var writer = SerializingBinaryWriterFactory.CreateWriter(version, stream);
                writer.Write(file);
                writer.Flush();
                // Writing leaves the position at the end of the stream, so the reader must start
                // from 0 to see the bytes just written.
                stream.Position = 0;
                var read = new SerializingBinaryReader(stream).ReadFileInfo();
                Console.WriteLine("FileInfo through writer {0}: {1}, {2} bytes, id {3}", version, read.file_name, read.file_size, read.file_id.ID);
            }
        }
    }
}
