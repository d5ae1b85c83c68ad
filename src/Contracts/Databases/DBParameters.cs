/*
 * Wraps a named value to pass to a database call. The name and value are fixed by the constructor
 * and only read afterwards. The subclasses just narrow the value's type, and the byte variant also
 * keeps a length.
 */
using System.Reflection;

namespace Contracts.Databases
{
    [Obfuscation(Exclude = true, ApplyToMembers = true)]
    public class DBParameter
    {
        private string _name = "";
        private object _value;

        public DBParameter(string name, object val)
        {
            _name = name;
            _value = val;
        }
        
        public string Name
        {
            get
            {
                return _name;
            }
        }

        public object Value
        {
            get
            {
                return _value;
            }
        }
    }

    public class StringDBParameter : DBParameter
    {
        public StringDBParameter(string name, string val)
            : base(name, val)
        {
        }
    }

    public class ByteDBParameter : DBParameter
    {
        /// <summary>
        /// Stays -1 when data is null; otherwise it holds len as given. So -1 marks a missing
        /// payload, not an empty one.
        /// </summary>
        public int length = -1;

        public ByteDBParameter(string name, byte[] data, int len)
            : base(name, data)
        {
            if ( data != null )
                length = len;
        }
    }
}
