/*
 * How lines combine when publishing: overwrite (0) or merge (1).
 */
using System.ComponentModel;

namespace Contracts.Data
{
    public enum CADPublishMergeSetting
    {
        [Description("Lines overwrite")]
        LinesOverwrite = 0,
        [Description("Lines merge")]
        LinesMerge = 1
    }
}
