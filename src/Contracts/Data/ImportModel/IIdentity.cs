using System;
using System.Linq;
using System.Reflection;

namespace Contracts.Data.ImportModel
{
    /// <summary>
    /// Implemented by all import objects as a way of identifying them for auditing purposes
    /// and identifying problems that need to be resolved 
    /// </summary>
    [Obfuscation(Exclude = true, ApplyToMembers = true)]
    public interface IIdentity
    {
        /// <summary>
        /// String that can be used to identify this import object. This MUST be unique amongst all
        /// other objects in the definition (so for example its different from the master safe Workspace).
        /// The exact format of this ID is not important. Even human readable IDs are possible like S1-T470times.25 or similar
        /// but it must be unique (and preferably deterministic in how its prodcued)
        /// </summary>
        string UniqueID { get; }
    }

}
