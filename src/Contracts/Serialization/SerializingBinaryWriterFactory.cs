/*
 * Maps version numbers to writer classes by reading SerializationVersionAttribute through
 * reflection, and builds the writer for a requested version. The map is filled on first use by
 * scanning the base writer's assembly, and every lookup locks that same dictionary. CreateWriter
 * falls back to the base writer for unknown numbers and builds the other classes through their
 * constructor that takes a single Stream.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace Contracts.Serialization
{
    /// <summary>
    /// Need to start having versions of this serialized binary writer 
    /// but we need a way to somehow decorate what the version is
    /// and then reflect in order to create certain types
    /// </summary>
    [Obfuscation(Exclude = true)]
    public class SerializationVersionAttribute : Attribute
    {
        readonly int version;

        public SerializationVersionAttribute(int v)
        {
            this.version = v;
        }

        public int Version
        {
            get { return version; }
        }
    }

    [Obfuscation(Exclude = true)]
    public static class SerializingBinaryWriterFactory
    {
        public const int WRITER_VERSION = 40002;

        /// <summary>
        /// Cache from version number to writer type, filled lazily. It also serves as the lock
        /// object.
        /// </summary>
        private static Dictionary<int, Type> _writer_versions = new Dictionary<int, Type>();

        /// <summary>
        /// An unregistered version, or version 3, yields a base writer whose header is 3 rather
        /// than the requested number, so CreateWriter(5, s) writes 3. Any other version needs a
        /// public constructor taking only a Stream, and null is returned if there is none.
        /// </summary>
        public static SerializingBinaryWriter CreateWriter(int serializer_version, Stream s)
        {

            Type version_type = GetWriterType(serializer_version);
            if (version_type == null || version_type == typeof(SerializingBinaryWriter))
                return new SerializingBinaryWriter(s);

            ConstructorInfo info = version_type.GetConstructor(new Type[] {typeof (Stream)});
            if (info == null)
                return null;
            // Exceptions thrown by the constructor arrive wrapped in TargetInvocationException.
            return info.Invoke(new object[] {s}) as SerializingBinaryWriter;
        }

        /// <summary>
        /// Returns null for a version that no tagged class claims.
        /// </summary>
        public static Type GetWriterType(int version)
        {
            LoadWriterVersions();
            lock (_writer_versions)
            {
                if (!_writer_versions.ContainsKey(version))
                    return null;
                return _writer_versions[version];
            }
        }

        /// <summary>
        /// With the writers in Serializer.cs the keys are 3, 40001, 40002 and 40003, so this
        /// returns 40003. The base writer always carries its attribute, so the map is never empty
        /// when Max runs.
        /// </summary>
        public static Int32 GetLatestWriterVersion()
        {
            LoadWriterVersions();
            lock (_writer_versions)
            {
                return _writer_versions.Keys.Max();
            }
        }

        private static void LoadWriterVersions()
        {
            lock (_writer_versions)
            {
                // The scan only runs while the map is empty, and the lock stops two threads from
                // scanning at once.
                if (!_writer_versions.Any())
                {
                    // IsSubclassOf also matches indirect subclasses such as the 40003 writer. A
                    // class is not its own subclass, so the base writer is added separately.
                    List<Type> types = typeof (SerializingBinaryWriter).Assembly.GetTypes().Where(x=>x.IsSubclassOf(typeof (SerializingBinaryWriter))).ToList();
                    types.Add(typeof (SerializingBinaryWriter));
                    foreach (Type t in types)
                    {
                        // inherit is false, so a subclass without its own attribute is skipped
                        // rather than reusing its parent's number. If two classes share a number,
                        // the one enumerated last wins.
                        Object[] atts = t.GetCustomAttributes(typeof (SerializationVersionAttribute), false);
                        SerializationVersionAttribute att = atts.FirstOrDefault() as SerializationVersionAttribute;
                        if (att != null)
                        {
                            _writer_versions[att.Version] = t;
                        }
                    }
                }
            }
        }
    }
}
