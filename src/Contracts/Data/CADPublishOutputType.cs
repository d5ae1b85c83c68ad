/*
 * CAD publish output layouts: one multi-sheet file, single-sheet files, or one file per drawing.
 */
using System.ComponentModel;

namespace Contracts.Data
{
    public enum CADPublishOutputType
    {
        [Description("One Multi-sheet file")]
        MultiSheetFile = 0,
        [Description("Single-sheet-files")]
        SingleSheetFiles = 1,
        [Description("One file per drawing")]
        OneFilePerDrawing = 2
    }
}
