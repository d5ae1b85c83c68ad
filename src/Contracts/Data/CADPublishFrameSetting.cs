/*
 * CAD publish frame options with fixed values 0 to 3; the last one defers to the setting stored in
 * the file.
 */
using System.ComponentModel;

namespace Contracts.Data
{
    public enum CADPublishFrameSetting
    {
        [Description("Do not display or plot")]
        DoNotDisplayOrPlot = 0,
        [Description("Display and plot")]
        DisplayAndPlot = 1,
        [Description("Display but do not plot")]
        DisplayDoNotPlot = 2,
        [Description("Use setting in file")]
        UseFileSetting = 3
    }
}
