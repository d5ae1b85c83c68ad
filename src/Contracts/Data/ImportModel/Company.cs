/*
 * Import entity for a company with a name, an active flag that starts true, staff contacts and
 * associations, plus the attribute list inherited from AttributedImportEntity. Validation requires
 * only Name. Identity comes either from an attribute value or from named properties, and each call
 * replaces any earlier Identity.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Runtime.Serialization;

namespace Contracts.Data.ImportModel
{
    [DataContract(IsReference = true)]
    [Serializable(), System.Reflection.Obfuscation(Exclude = true, ApplyToMembers = true)]
    public class Company : AttributedImportEntity, IAssociable, IIdentifyByProperty, IIdentifyByAttribute
    {

            public Company()
            {
                // The lists start empty rather than null, so callers can add associations and
                // staff without first checking for null.
                Associations = new List<Association>();
                StaffContacts = new List<Contact>();
                Active = true;
            }

            [DataMember]
            public String Name { get; set; }


            [DataMember]
            public bool Active { get; set; }

            /// <summary>
            /// Optional list of contacts which includes the staff members of this company
            /// </summary>
            [DataMember]
            public List<Contact> StaffContacts { get; set; }
           

            protected override void ValidateRequiredFields(ImportAction action)
            {
                this.IsRequired(this, c => c.Name);
            }

            [DataMember]
            public List<Association> Associations { get; set; }

            public override string ToString()
            {
                return Name;
            }


            public void IdentifyByAttribute(IAttribute attrib)
            {
                Identity = new AttributeIdentity(attrib,this);
            }


            /// <summary>
            /// property_name can join several property names with '|'; PropertyIdentity reads each
            /// named string property and joins the values that are not null with '|'.
            /// </summary>
            public void IdentifyByProperty(string property_name)
            {
                Identity = new PropertyIdentity(property_name,this);
            }
        }

    

}
