/*
 * Takes exactly one argument, a key name, and returns whether the variable map contains it; any
 * other argument count throws.
 */
using System.Collections.Generic;
using System.Linq;

namespace Contracts.Expressions.Functions;
using CommonFunctions;

public class ExistsFunction : IExpressionFunction
{
    public object Run(List<string> values, Dictionary<string, object> variable_map)
    {
        if (values.Count != 1)
            throw new System.Exception("Invalid number of parameters for exists!");

        var key = values.First();
        return variable_map.ContainsKey(key);
    }

    public string Name
    {
        get { return "Exists"; }
    }
}
