/*
 * Bundles a role definition with its entity permissions for serialization; the definition is
 * read-only after construction, while the list is public and stored as the reference passed in.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Contracts.Data
{
    [DataContract]
    [System.Reflection.Obfuscation(Exclude=true,ApplyToMembers=true)]
    public class RoleAccessInfo
    {
        /// <summary>
        /// Serialized although it is private, because DataMember also applies to non-public fields.
        /// </summary>
        [DataMember]
        RoleDefinition _info;
        [DataMember]
        public List<EntityPermission> permissions;

        public RoleAccessInfo(RoleDefinition info, List<EntityPermission> p)
        {
            _info = info;
            permissions = p;
        }

        public RoleDefinition RoleDefinition
        {
            get { return _info; }
        }
    }
}
