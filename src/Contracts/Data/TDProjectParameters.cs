/*
 * Flags that choose which parts of a TD project go into a package. A property grid shows them
 * under one category, each with its DisplayName.
 */
using System.Runtime.Serialization;
using System.ComponentModel;

namespace Contracts.Data
{
	[DataContract]
   public class TDProjectParameters
    {
        /// <summary>
        /// Sets all four flags to true for instances created with new. A serializer that skips
        /// constructors leaves them false.
        /// </summary>
        public TDProjectParameters()
        {
            package_permissions = true;
            package_notes = true;
            package_notifications = true;
            package_associations = true;
        }
      
      [Category("oblazo Model Parameters")]
      [DisplayName("Package permissions")]
      [DataMember]
      public bool package_permissions { get; set; }

      [Category("oblazo Model Parameters")]
      [DataMember]
      [DisplayName("Package notes")]
      public bool package_notes { get; set; }

      [Category("oblazo Model Parameters")]
      [DisplayName("Package notifiations")]
      [DataMember]
      public bool package_notifications { get; set; }

      [Category("oblazo Model Parameters")]
      [DisplayName("Package associations")]
      [DataMember]
      public bool package_associations { get; set; }


    }
}
