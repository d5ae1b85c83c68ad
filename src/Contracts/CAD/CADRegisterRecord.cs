using System.Collections.Generic;
using System.Reflection;

namespace Contracts.CAD
{
    /// <summary>
    /// Represents a row of a CAD register csv file.
    /// </summary>
    [Obfuscation(Exclude = true, ApplyToMembers = true)]
    public class CADRegisterRecord
    {
        /// <summary>
        /// Constructs a CADRegisterRecord instance for the given file name.
        /// </summary>
        /// <param name="name">Name of the file.</param>
        public CADRegisterRecord(string name)
        {
            FileName = name;
            // Starts empty and is never null. The getter-only property lets callers add to the
            // list but not replace it.
            Fields = new List<CADField>();
        }

        /// <summary>
        /// Attribute for the name of the drawing.
        /// </summary>
        public string FileName
        {
            get;
            set;
        }

        public List<CADField> Fields
        {
            get;
        }

        /// <summary>
        /// Appends without checking for duplicates, so rows repeated for one file add their fields
        /// again.
        /// </summary>
        public void AddField(CADField field)
        {
            Fields.Add(field);
        }
    }
}
