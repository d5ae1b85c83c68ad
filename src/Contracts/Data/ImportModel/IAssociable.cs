using System.Collections.Generic;
using System.Reflection;

namespace Contracts.Data.ImportModel
{
    /// <summary>
    /// Implemented by all import data objects that can be associated via the import (So
    /// attributes, tasks and  possibly layers)
    /// </summary>
    [Obfuscation(Exclude = true, ApplyToMembers = true)]
    public interface IAssociable
    {
        /// <summary>
        /// List of things that this import object should be associated to
        /// </summary>
        List<Association> Associations { get; set; }
    }
}
