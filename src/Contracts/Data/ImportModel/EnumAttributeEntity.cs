/*
 * Import entities that describe attribute definitions. AttributeEntity carries a name, a display
 * name and a type, and EnumAttributeEntity adds a list of allowed items and sets its type to Enum.
 * Each EnumItem pairs a stored value with a display name. All three check their required strings
 * during validation and can be identified by named properties through PropertyIdentity.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace Contracts.Data.ImportModel
{
    [Serializable(),System.Reflection.Obfuscation(Exclude = true, ApplyToMembers = true),
        System.Runtime.Serialization.DataContract(IsReference = true)]
    public class EnumAttributeEntity : AttributeEntity
    {
        public EnumAttributeEntity()
        {
            Items = new List<EnumItem>();
            // Type is set in the constructor so that a new enum attribute reports Enum, but the
            // setter is public, so a caller can still overwrite it.
            Type = AttributeType.Enum;
        }

        [System.Runtime.Serialization.DataMember]
        public List<EnumItem> Items { get; set; }
    }

    [Serializable(), System.Reflection.Obfuscation(Exclude = true, ApplyToMembers = true),
        System.Runtime.Serialization.DataContract(IsReference = true)]
    public class AttributeEntity : ImportEntity, IIdentifyByProperty
    {

        [System.Runtime.Serialization.DataMember]
        public string Name { get; set; }

        [System.Runtime.Serialization.DataMember]
        public string DisplayName { get; set; }

        [System.Runtime.Serialization.DataMember]
        public AttributeType Type { get; set; }

        /// <summary>
        /// Only Name is required; DisplayName and Type are not checked here.
        /// </summary>
        protected override void ValidateRequiredFields(ImportAction action)
        {
            this.IsRequired(this, p => p.Name);
            
        }



        public override string ToString()
        {
            return Name;
        }


        /// <summary>
        /// Replaces any earlier Identity; property_name can list several string properties joined
        /// by '|'.
        /// </summary>
        public void IdentifyByProperty(string property_name)
        {
            
            Identity = new PropertyIdentity(property_name,this);
        }
    }

    [Serializable(), System.Reflection.Obfuscation(Exclude = true, ApplyToMembers = true),
        System.Runtime.Serialization.DataContract(IsReference = true)]
    public class EnumItem : ImportEntity, IIdentifyByProperty
    {


        [System.Runtime.Serialization.DataMember]
        public string Value { get; set; }

        [System.Runtime.Serialization.DataMember]
        public string DisplayName { get; set; }

        /// <summary>
        /// Both Value and DisplayName must be present, while ToString shows only Value.
        /// </summary>
        protected override void ValidateRequiredFields(ImportAction action)
        {
            this.IsRequired(this, p => p.Value);
            this.IsRequired(this, p => p.DisplayName);
        }



        public override string ToString()
        {
            return Value;
        }

        public void IdentifyByProperty(string property_name)
        {
            
            Identity = new PropertyIdentity(property_name,this);
        }
    }
}
