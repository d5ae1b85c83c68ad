/*
 * Joins two boolean clauses with a binary operator, evaluating both sides before applying it, so
 * neither side is short-circuited.
 */
using System.Collections.Generic;

namespace Contracts.Expressions.Clauses
{
    public class BooleanOperatorClause : BooleanClause
    {
        private BooleanClause _clause_1;
        private BooleanClause _clause_2;
        private BooleanOperatorType _op_type;

        public BooleanOperatorClause(BooleanClause clause_1, BooleanOperatorType op_type, BooleanClause clause_2, ParserParameters parameters) : base(parameters)
        {
            _op_type = op_type;
            _clause_1 = clause_1;
            _clause_2 = clause_2;
        }

        public Clause Left { get { return _clause_1; } }
        public Clause Right { get { return _clause_2; } }

        public bool IsOr
        {
            get { return _op_type == BooleanOperatorType.OR; }
        }

        protected override bool DetermineIsTrue(Dictionary<string, object> variable_map)
        {
            //We require the result of both clauses and evaluate with the correct operator
            var clause_1_result = _clause_1.IsTrue(variable_map);
            // Both IsTrue calls run, including each side's negation and quote-flag handling, even
            // when the first result already decides the outcome.
            var clause_2_result = _clause_2.IsTrue(variable_map);

            var op = _op_type;

            if (op == BooleanOperatorType.AND)
                return clause_1_result && clause_2_result;

            // Every operator value other than AND is treated as OR here; left true and right false
            // yields true.
            return clause_1_result || clause_2_result;
        }
    }
}
