/*
 * How much note content to include, from none to headers to headers with messages; each member's
 * Description supplies its display text.
 */
using System.ComponentModel;
using System.Reflection;

namespace Contracts.Data
{
    [Obfuscation(Exclude=true, ApplyToMembers=true)]
    public enum NoteMode
    {
        [Description("No notes")]
        NoNotes,
        [Description("Note headers only")]
        HeadersOnly,
        [Description("Note headers and message content")]
        HeadersAndMessages
    }
}
