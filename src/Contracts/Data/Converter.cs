/*
 * Describes a converter by a name, a type, a path and arguments, the input extensions it handles,
 * the output extension and whether it is enabled.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Contracts.Data
{
    [DataContract]
    public class Converter
    {       
        /// <summary>
        /// Starts at -1 only for instances built with new, because deserialization skips field
        /// initializers.
        /// </summary>
        [DataMember]
        public long ID = -1;

        [DataMember]
        public string name { get; set; }

        [DataMember]
        public ConverterType type;
        
        [DataMember]
        public string path;
        
        [DataMember]
        public string arguments;
        
        [DataMember]
        public List<string> extensions;
        
        [DataMember]
        public string out_extension;

        [DataMember]
        public bool enabled;
    }
}
