using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

namespace Contracts.Data
{
    /// <summary>
    /// This defines what sheets are included in a CAD Publishing process. 
    /// This is externally defined, so please extend it rather then rename it.
    /// </summary>
    public enum CADPublishIncludedSheetTypes
    {
        /// <summary>
        /// ModelAndLayouts is implicitly 0 and the default. Append new members so existing numbers
        /// stay put. Display supplies the user-facing name.
        /// </summary>
        [EnumMember]
        [Display(Name = "Model and Layouts", Description = "Inlcude both model and layout sheets")]
        ModelAndLayouts,
        [EnumMember]
        [Display(Name = "Layouts Only", Description = "Include layout sheets only")]
        LayoutsOnly,
        [EnumMember]
        [Display(Name = "Model Only", Description = "Inlcude model only")]
        ModelOnly
    }
}
