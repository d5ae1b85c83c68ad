/*
 * Named function callable from expressions; Run takes string arguments plus a variable map and
 * returns an object.
 */
using System.Collections.Generic;

namespace Contracts.Expressions.CommonFunctions
{
    public interface IExpressionFunction
    {
        object Run(List<string> values, Dictionary<string, object> variable_map);

        string Name { get; }
    }
}
