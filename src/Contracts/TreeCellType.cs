/*
 * Cell kinds for a tree view: text or progress bar.
 */
namespace Contracts
{
    public enum TreeCellType
    {
        Text,
        Progressbar,
    }
}
