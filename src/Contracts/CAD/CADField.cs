/*
 * Carries one named CAD field value together with its layout and an optional display name. It is a
 * data contract whose setters are private, so the values are fixed once it is constructed.
 */
using System.Reflection;
using System.Runtime.Serialization;

namespace Contracts.CAD
{
    [Obfuscation(Exclude = true, ApplyToMembers = true)]
    [DataContract]
    public class CADField
    {
        [DataMember]
        public string DisplayName { get; private set; }
        [DataMember]
        public string Name { get; private set; }
        [DataMember]
        public string Value { get; private set; }
        [DataMember]
        public string Layout { get; private set; }

        public CADField(string name, string layout, string value)
        {
            this.Name = name;
            this.Layout = layout;
            this.Value = value;
        }

        /// <summary>
        /// Chains to the three-argument constructor first and then sets DisplayName; the
        /// three-argument form leaves DisplayName null.
        /// </summary>
        public CADField(string display_name, string name, string layout, string value)
            : this(name, layout, value)
        {
            this.DisplayName = display_name;
        }
    }    
}
