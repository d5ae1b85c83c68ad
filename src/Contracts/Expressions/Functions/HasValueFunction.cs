/*
 * Checks the single argument's own text, not the variable map: null, empty or whitespace-only
 * gives false, anything else true; other argument counts throw.
 */
using System.Collections.Generic;
using System.Linq;

namespace Contracts.Expressions.Functions;
using CommonFunctions;

public class HasValueFunction : IExpressionFunction
{
    public object Run(List<string> values, Dictionary<string, object> variable_map)
    {
        if (values.Count != 1)
            throw new System.Exception("Invalid number of parameters for exists!");
        if (string.IsNullOrWhiteSpace(values.First()))
            return false;
        return true;
    }

    public string Name
    {
        get { return "HasValue"; }
    }
}
