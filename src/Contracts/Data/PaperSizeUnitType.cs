/*
 * Units for paper sizes: millimetres, inches or pixels, with MM as zero.
 */
namespace Contracts.Data
{
    public enum PaperSizeUnitType
    {
        MM,
        Inches,
        Pixels
    }
}
