using System;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace Contracts.Data.ImportModel
{
    [Serializable, System.Reflection.Obfuscation(Exclude = true, ApplyToMembers = true)]
    public class File : AttributedImportEntity, IAssociable, IIdentifyByAttribute
    {

        public File()
        {
            Associations = new List<Association>();
        }

        public String Name { get; set; }

        public List<Association> Associations { get; set; }

        public DateTime CreatedDateUtc { get; set; }

        public string ImportPath { get; set; }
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


        public void IdentifyByProperty(string property_name)
        {
           
            Identity = new PropertyIdentity(property_name,this);
        }
    }
}
