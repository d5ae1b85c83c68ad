/*
 * Comparison tools that can be chosen; None is the default.
 */
namespace Contracts.Data
{
    public enum ComparisonToolType
    {
        None,
        AutoVue,
        Excel,
        Word,
        DiffPDF
    }
}
