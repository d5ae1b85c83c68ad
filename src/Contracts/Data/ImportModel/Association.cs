/*
 * Links an import entity to another entity, with a free-text description of the link.
 */
using System;

namespace Contracts.Data.ImportModel
{
    [Serializable, System.Reflection.Obfuscation(Exclude=true,ApplyToMembers=true)]
    public class Association
    {
        public ImportEntity AssociatedEntity { get; set; }
        public string Description { get; set; }
    }

    
}
