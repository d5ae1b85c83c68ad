using System.Linq;
using System.Reflection;

namespace Contracts.Data.ImportModel
{
    /// <summary>
    /// Implemented by all import objects that can deliver an attribute value.
    /// The attribute's value has been checked to be within the permitted choices at this point
    /// </summary>
    [Obfuscation(Exclude = true, ApplyToMembers = true)]    
    public interface IAttribute
    {
        /// <summary>
        /// The ID of the permitted choice that this value comes from (ie, a normalised value
        /// In the case of welding inspections its the test result that was selected that generated the data)
        /// </summary>
        EntityID AttributeID { get; set; }

        /// <summary>
        /// The value delivered by this import
        /// </summary>
        object Value { get; set; }
    }
}
