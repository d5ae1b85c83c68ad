/*
 * File categories for comparison, with fixed values 0 to 5.
 */
namespace Contracts.Data
{
    public enum ComparisonFileType
    {
        None = 0,
        Excel = 1,
        Word = 2,
        CAD = 3,
        Image = 4,
        PDF = 5,
    }
}
