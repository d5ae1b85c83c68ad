/*
 * Delegate turning a token's text, the remaining token queue and parser parameters into a Clause;
 * it may dequeue further tokens.
 */
using System.Collections.Generic;
using Contracts.Expressions.Clauses;
using Contracts.Expressions.Tokens;

namespace Contracts.Expressions
{
    public delegate Clause TokenParser(string token_text, Queue<Token> tokens, ParserParameters parameters);
}
