/*
 * Combines a list of boolean clauses with AND: evaluation walks them in order and stops at the
 * first false one, so later clauses are never evaluated.
 */
using System.Collections.Generic;

namespace Contracts.Expressions.Clauses
{
    public class BooleanClauses : BooleanClause
    {
        private List<BooleanClause> _c;

        public BooleanClauses(List<BooleanClause> c, ParserParameters parameters) : base(parameters)
        {
            _c = c;
        }

        public IEnumerable<BooleanClause> Clauses { get { return _c; } }

        protected override bool DetermineIsTrue(Dictionary<string, object> variable_map)
        {
            //If all components of the andclauses are true then return as true
            foreach (var clause in _c)
            {
                if (!clause.IsTrue(variable_map))
                    return false;
            }
            // An empty list yields true.
            return true;
        }
    }
}
