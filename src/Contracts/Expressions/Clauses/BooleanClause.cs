using System.Collections.Generic;

namespace Contracts.Expressions.Clauses
{
    public abstract class BooleanClause : Clause
    {
        public bool is_not;

        protected abstract bool DetermineIsTrue(Dictionary<string, object> variable_map);

        public BooleanClause(ParserParameters parameters) : base(parameters) { }

        public bool IsTrue(Dictionary<string, object> variable_map)
        {
            var old_strlits = bp.PrintStringLiteralsInQuotes;

            try
            {
                //Enable printing of string literals in quotes so we can check if there are encapsulated in quotes during evaluation
                if (bp.IsPreParse)
                    bp.PrintStringLiteralsInQuotes = true;

                //Run our inheritor's version of the function
                bool ret = DetermineIsTrue(variable_map);

                //Is this a not clause, if so flip the value
                if (is_not)
                    return !ret;
                return ret;
            }
            finally
            {
                //Restore string literal printing flag
                bp.PrintStringLiteralsInQuotes = old_strlits;
            }
        }

        public override string Print(Dictionary<string, object> variable_map)
        {
            //Only the derived classes can be printed, but they don't use this function call
            //They use isTrue instead.
            return "";
        }
    }
}
