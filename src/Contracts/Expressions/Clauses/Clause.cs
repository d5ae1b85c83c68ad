/*
 * Base clause type holding the shared parser parameters that derived clauses read and change, plus
 * an abstract Print over a variable map.
 */
using System.Collections.Generic;

namespace Contracts.Expressions.Clauses
{
    public abstract class Clause
    {
        protected ParserParameters bp;

        public abstract string Print(Dictionary<string, object> variable_map);

        public Clause(ParserParameters parameters)
        {
            bp = parameters;
        }
    }
}
