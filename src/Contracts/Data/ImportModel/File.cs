/*
 * Import entity for a file, with a name, a creation time in UTC, a source path, a flag for
 * deleting the file after import, associations and the inherited attributes. Validation requires
 * only Name. Identity can come from an attribute or from named properties.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Runtime.Serialization;

namespace Contracts.Data.ImportModel
{
    [DataContract(IsReference = true)]
    [Serializable, System.Reflection.Obfuscation(Exclude = true, ApplyToMembers = true)]
    public class File : AttributedImportEntity, IAssociable, IIdentifyByAttribute
    {

        public File()
        {
            // Associations starts empty, so callers can add to it without a null check.
            Associations = new List<Association>();
        }

        [DataMember]
        public String Name { get; set; }

        [DataMember]
        public List<Association> Associations { get; set; }

        [DataMember]
        public DateTime CreatedDateUtc { get; set; }

        [DataMember]
        public string ImportPath { get; set; }
        [DataMember]
        public bool DeleteAfterImport { get; set; }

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
           
            Identity = new AttributeIdentity(attrib,this);
        }


        /// <summary>
        /// Replaces any earlier Identity with a PropertyIdentity; names joined by '|' combine
        /// several string properties.
        /// </summary>
        public void IdentifyByProperty(string property_name)
        {
           
            Identity = new PropertyIdentity(property_name,this);
        }
    }
}
