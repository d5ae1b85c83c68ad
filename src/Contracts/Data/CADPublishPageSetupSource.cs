using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

namespace Contracts.Data
{
    /// <summary>
    /// UsePageSetupInDrawingLayout is 0 and the default. Display text is separate from member
    /// names, so each can change independently.
    /// </summary>
    public enum CADPublishPageSetupSource
    {
        //This is a string that won't be parsed, so we can change the names as we wish!
        [EnumMember]
        [Display(Name = "Use page setup defined in drawing layout", Description = "Use the page setup defined in the drawing layout")]
        UsePageSetupInDrawingLayout,
        [EnumMember]
        [Display(Name = "Use custom settings", Description = "Override the page setup defined in the drawing layout to the custom settings below")]
        OverrideToChosenPageSetup
    }
}
