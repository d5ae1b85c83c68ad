/*
 * Import entity for a folder tree, where each Folder holds a name, associations, files and child
 * folders, so a hierarchy is built by nesting Folder objects. Validation requires only Name.
 * Identity can come only from an attribute, because Folder has no IdentifyByProperty.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Diagnostics.Contracts;
using System.Runtime.Serialization;

namespace Contracts.Data.ImportModel
{
    [DataContract(IsReference = true)]
    [Serializable(), System.Reflection.Obfuscation(Exclude = true, ApplyToMembers = true)]
    public class Folder : AttributedImportEntity, IAssociable, IIdentifyByAttribute

    {

        public Folder()
        {
            // All three lists start empty, so nested folders, files and associations can be added
            // directly.
            Associations = new List<Association>();
            Files = new List<File>();
            Folders = new List<Folder>();
        }

        [DataMember]
        public String Name { get; set; }

        [DataMember]
        public List<Association> Associations { get; set; }

        [DataMember]
        public List<File> Files { get; set; }

        [DataMember]
        public List<Folder> Folders { get; set; }

        protected override void ValidateRequiredFields(ImportAction action)
        {
            this.IsRequired(this, p => p.Name);
        }

        public override string ToString()
        {
            return Name;
        }


        public void IdentifyByAttribute(IAttribute attrib)
        {
            Identity = new AttributeIdentity(attrib, this);
        }

    }

}
