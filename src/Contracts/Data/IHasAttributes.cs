/*
 * Import targets that also carry a settable list of AttributeInfo entries alongside their id.
 */
using System.Collections.Generic;

namespace Contracts.Data
{
    public interface IHasAttributes : IImportTarget
    {
        List<AttributeInfo> attributes { get; set; }
    }
}
