/*
 * Compares two operand clauses by printing each to text and matching the strings
 * case-insensitively for equality or inequality. Printing runs with the encoder removed and
 * quoting of string literals turned off, and both settings are put back afterwards even if
 * printing throws. The clause's own Print output comes from a separate on_comparison collection,
 * not from the operands.
 */
using Contracts.Expressions.Tokens;
using System;
using System.Collections.Generic;

namespace Contracts.Expressions.Clauses
{
    public class CompareClause : BooleanClause
    {
        public Clauses on_comparison;
        private readonly Clause _operand1;
        private readonly Clause _operand2;
        private readonly Operator _op;

        public CompareClause(Clause op1, Clause op2,
            Operator compare_op, ParserParameters parameters) : base(parameters)
        {
            _operand1 = op1;
            _operand2 = op2;
            _op = compare_op;
            on_comparison = new Clauses(parameters);
        }

        public Clause Operand1 { get { return _operand1; } }
        public Clause Operand2 { get { return _operand2; } }
        public Operator Operator { get { return _op; } }

        protected override bool DetermineIsTrue(Dictionary<string, object> variable_map)
        {
            //Get the string values of the args
            var encoder = bp.encoder;
            // The encoder lives on the shared bp object, so clearing it here affects every clause
            // until the finally block restores it.
            bp.encoder = null;
            //Encoders can do some funky things with string literals.  We will print them without quotes, so unquote them
            var old_strlits = bp.PrintStringLiteralsInQuotes;
            string operand_1_string, operand_2_string;
            try
            {
                bp.PrintStringLiteralsInQuotes = false;
                operand_1_string = _operand1.Print(variable_map);
                operand_2_string = _operand2.Print(variable_map);
            }
            finally
            {
                bp.encoder = encoder;
                bp.PrintStringLiteralsInQuotes = old_strlits;
            }

            //Do our comparison
            switch (_op)
            {
                case Operator.Equals:
                    // Case is ignored, so "Yes" and "yes" compare equal.
                    return String.Compare(operand_1_string, operand_2_string, true) == 0;
                case Operator.NotEquals:
                    return String.Compare(operand_1_string, operand_2_string, true) != 0;
                default:
                    // Only Equals and NotEquals are supported; any other operator throws at
                    // evaluation time, not at construction.
                    throw new Exception("Invalid op! for boolean operator clause DetermineIsTrue");
            }
        }

        public override string Print(Dictionary<string, object> variable_map)
        {
            return on_comparison.Print(variable_map);
        }
    }
}
