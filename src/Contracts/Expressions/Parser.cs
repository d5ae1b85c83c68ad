using Contracts.Expressions.Clauses;
using Contracts.Expressions.Tokens;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Contracts.Expressions;

/// <summary>
/// Recursive-descent parser over a shared token queue. Every method consumes the tokens it handles,
/// so the queue head always marks where the next caller resumes.
/// </summary>
public static class Parser
{
    // Start and End Conditionals
    public const string START_TERMINATOR = "{"; // Start of conditional
    public const string END_TERMINATOR = "}"; // End of conditional

    /// <summary>
    /// Expects t to still be at the head of tokens. The if branch and the fallbacks dequeue it
    /// here, but a registered parser gets it undequeued and must consume it itself. For endif and
    /// else commands it returns null and leaves them in the queue.
    /// </summary>
    public static Clause? Parse(CommandToken t, Queue<Token> tokens, ParserParameters parameters)
    {
        //Iterate through all command tokens and parse them in order specified by the expression
        var command_name = t.token;

        // Checked before the registered parsers, so any command beginning with "if" becomes an if
        // clause and no parser key can take it over.
        if (command_name.StartsWith("if"))
        {
            //Pull the if command and command parameters out
            tokens.Dequeue();
            return ParseIfClause(command_name, tokens, parameters);
        }

        // The first key that is a prefix of the command wins. Keys that are prefixes of one
        // another therefore depend on dictionary enumeration order.
        if (parameters.parsers != null)
            foreach (var key in parameters.parsers.Keys)
                if (command_name.StartsWith(key))
                {
                    //Run corresponding parser
                    return parameters.parsers[key](command_name, tokens, parameters);
                }

        // When simple_parser is set, it takes every command not claimed above except the block
        // terminators, so the literal fallback below runs only without it. "elseif" is also caught
        // by the "else" prefix.
        if (parameters.simple_parser != null && command_name != "endif" && !command_name.StartsWith("else"))
        {
            //Automatically dequeue the token for the caller
            tokens.Dequeue();

            return parameters.simple_parser(command_name, tokens, parameters);
        }

        // Left at the queue head so the enclosing ParseIfClause can dequeue it and act on it.
        if (command_name == "endif" || command_name.StartsWith("else"))
        {
            //Has to be handled in the calling function
            return null;
        }

        //It's an unknown command.  It could be a Variable.
        //Return tokenized text as literal
        tokens.Dequeue();
        // Rebuilds the text with the fixed braces, whatever markers were passed to Tokenize. For
        // example, command "name" becomes the literal "{name}".
        return new LiteralClause(START_TERMINATOR + command_name + END_TERMINATOR, parameters);
    }

    /// <summary>
    /// Consumes tokens until the queue is empty or a terminator command appears, and the terminator
    /// stays at the head. Outside an if block, a stray endif or else therefore ends the result with
    /// the rest of the queue unconsumed.
    /// </summary>
    public static Clauses.Clauses Parse(Queue<Token> tokens, ParserParameters parameters)
    {
        //Parse all tokens in input
        var expression = new Clauses.Clauses(parameters);

        while (tokens.Count > 0)
        {
            Token token = tokens.Peek();

            if (token is LiteralToken)
            {
                token = tokens.Dequeue();
                expression.clauses.Add(new LiteralClause(token.token, parameters));
            }
            else if (token is CommandToken)
            {
                var clause = Parse((CommandToken)token, tokens, parameters);
                if (clause != null)
                {
                    expression.clauses.Add(clause);
                }
                else //If parse returns null it's an end if, so get the hell out
                {
                    return expression;
                }
            }
        }

        return expression;
    }

    /// <summary>
    /// Parses either "lhs op rhs" or a call form "name(arg, ...)". Token positions here are offsets
    /// into the comparison text, not into the full command.
    /// </summary>
    private static BooleanClause ParseComparisonLiteral(Queue<Token> tokens, ParserParameters parameters)
    {
        //This will give us our literal token
        var token = tokens.Dequeue();
        if (!(token is LiteralToken))
            throw new Exception("Expected a literal token! Found " + token.token + " in " + parameters.current);

        // The error position points just past the literal, e.g. literal "abc" at 4 reports 8.
        if (tokens.Count == 0)
            throw new ParserException("Expected operator token!", token.Position + token.token.Length + 1);

        var operator_token = tokens.Dequeue() as OperatorToken;
        if (operator_token == null)
            throw new ParserException("Expected operator token!", token.Position + token.token.Length + 1);

        // In the call form, each comma-separated run of tokens becomes one Clauses parameter. So
        // "f()" still yields one empty parameter and "f(a,)" yields two.
        if (operator_token.op == Operator.OpenBracket)
        {
            var sub_tokens = new Queue<Token>();
            var parameter_tokens = new List<Clause>();

            while (tokens.Count > 0)
            {
                var t = tokens.Dequeue();
                // Inside the call, only commas and the close bracket are accepted as operators, so
                // comparisons and nested brackets throw.
                if (t is OperatorToken)
                {
                    var op = (OperatorToken)t;
                    if (op.op == Operator.CloseBracket)
                    {
                        //Join the remaining tokens as a single parameter
                        parameter_tokens.Add(Parse(sub_tokens, parameters));
                        //end of parameter tokens
                        return new UnaryBooleanClause(token.token, parameter_tokens, parameters);
                    }
                    else if (op.op == Operator.Comma) //end of parameter delimiter, hand them to the command filter
                    {
                        parameter_tokens.Add(Parse(sub_tokens, parameters));
                        sub_tokens = new Queue<Token>();
                    }
                    else
                        throw new Exception("Expected a , operator!");
                }
                else
                    sub_tokens.Enqueue(t);
            }

            // Running out of tokens means the close bracket is missing. The error is reported just
            // past the last argument token, or at the open bracket if there were none.
            long error_pos = operator_token.Position;
            if (sub_tokens.Any())
            {
                var last_token = sub_tokens.Last();
                error_pos = last_token.Position + last_token.token.Length + 1;
            }
            throw new ParserException("Invalid unary clause definition! Expected closing bracket!", error_pos);
        }

        if (tokens.Count == 0)
            throw new ParserException("Expected a literal token!", operator_token.Position + operator_token.token.Length + 1);

        // The right-hand side must be a single literal; a bracket or another operator after the
        // comparison operator throws.
        var operand2 = tokens.Dequeue();
        if (!(operand2 is LiteralToken))
            throw new ParserException("Expected a literal token!  Found " + operand2.token + " in " + parameters.current, operator_token.Position);
        // operator_token.op is fine here, no work needed!
        return new CompareClause(new LiteralClause(token.token, parameters), new LiteralClause(operand2.token, parameters), operator_token.op, parameters);
    }

    /// <summary>
    /// Stores full_command in the shared parameters for error messages. It stays set after return
    /// and is overwritten by the next call.
    /// </summary>
    public static BooleanClause TokenizeAndParseComparison(string comparison, string full_command, ParserParameters parameters)
    {
        var tokens = Tokenizer.TokenizeCommandParameters(comparison);

        //Push the current parser parameter parse target text in case we encounter an error
        parameters.current = full_command;

        return ParseComparison(tokens, false, parameters);
    }

    /// <summary>
    /// Consumes "(" ... ")" around a nested comparison. The inner ParseComparison stops at the
    /// close bracket without consuming it, which is why it is dequeued here.
    /// </summary>
    private static BooleanClause ParseComparisonGroup(Queue<Token> tokens, ParserParameters parameters)
    {
        //Make sure we open with a group char
        var op_bracket_token = tokens.Dequeue() as OperatorToken;
        if (op_bracket_token == null || op_bracket_token.op != Operator.OpenBracket)
            throw new Exception("Expected open bracket!");

        //Parse contents of group and pass back the resulting boolean clause object
        var ret = ParseComparison(tokens, true, parameters);

        if (tokens.Count == 0)
            throw new Exception("Matching close bracket not found in " + parameters.current + "!");

        //Check for closing group
        op_bracket_token = tokens.Dequeue() as OperatorToken;
        if (op_bracket_token == null || op_bracket_token.op != Operator.CloseBracket)
            throw new Exception("Matching close bracket not found in " + parameters.current + "!");

        //Return the grouping
        return ret;
    }

    /// <summary>
    /// AND and OR take the last operand as their left side and recurse for everything up to the end
    /// or the enclosing close bracket. Chains therefore group to the right with no precedence: "a=1
    /// AND b=2 OR c=3" becomes a AND (b OR c).
    /// </summary>
    private static BooleanClause ParseComparison(Queue<Token> tokens, bool in_group, ParserParameters parameters)
    {
        //Default case is a pure 'and' chain.
        var boolean_clauses = new List<BooleanClause>();
        var is_left = true;
        // Set by "!" and applied only to the next operand. "!" is accepted only where an operand
        // is expected.
        var is_token_not = false;

        while (tokens.Count > 0)
        {
            var token = tokens.Peek();
            // Literals are accepted even after an operand, so two comparisons with no operator
            // between them both land in the list.
            if (token is LiteralToken)
            {
                var new_clause = ParseComparisonLiteral(tokens, parameters);
                new_clause.is_not = is_token_not;
                is_token_not = false;

                boolean_clauses.Add(new_clause);
            }
            else if (token is OperatorToken)
            {
                var op_token = (OperatorToken)token;

                if (is_left)
                {
                    if (op_token.op == Operator.OpenBracket)
                    {
                        var new_group_clause = ParseComparisonGroup(tokens, parameters);
                        new_group_clause.is_not = is_token_not;
                        is_token_not = false;

                        boolean_clauses.Add(new_group_clause);
                    }
                    else if (op_token.op == Operator.Not)
                    {
                        is_token_not = true;
                        tokens.Dequeue();
                        continue;
                    }
                    else
                        throw new Exception("Unexpected operator " + token.token + " in comparison " + parameters.current);

                    is_left = false;
                    continue;
                }

                //Figure out what's coming next after either a literal or a group closure
                if (op_token.op == Operator.CloseBracket)
                {
                    if (!in_group)
                        throw new Exception("Unexpected close bracket in comparison " + parameters.current + "!");
                    // The close bracket is left in the queue for ParseComparisonGroup, or for the
                    // outer loop when returning from an AND/OR recursion inside a group.
                    return new BooleanClauses(boolean_clauses, parameters);
                }
                else if (op_token.op == Operator.And)
                {
                    //Eat the token
                    tokens.Dequeue();

                    //func and
                    var clause_1 = boolean_clauses[boolean_clauses.Count - 1];
                    // The list is non-empty here, because is_left turns false only after an
                    // operand is added.
                    boolean_clauses.Remove(clause_1);
                    is_token_not = false;

                    var and_clause = new BooleanOperatorClause(clause_1, BooleanOperatorType.AND, ParseComparison(tokens, in_group, parameters), parameters);
                    boolean_clauses.Add(and_clause);
                }
                else if (op_token.op == Operator.Or)
                {
                    //Eat the token
                    tokens.Dequeue();

                    //func or
                    var clause_1 = boolean_clauses[boolean_clauses.Count - 1];
                    boolean_clauses.Remove(clause_1);
                    is_token_not = false;

                    var or_clause = new BooleanOperatorClause(clause_1, BooleanOperatorType.OR,
                                           ParseComparison(tokens, in_group, parameters), parameters);
                    boolean_clauses.Add(or_clause);
                }
                else
                    throw new Exception("Unexpected operator " + op_token.token + " in comparison " + parameters.current);
            }
            else
                throw new Exception("Unexpected token " + token.token + " in comparison " + parameters.current);

            is_left = false;
        }

        return new BooleanClauses(boolean_clauses, parameters);
    }

    /// <summary>
    /// full_if_command is the whole command text, e.g. "if x=1". Substring(3) drops "if" and one
    /// separator to leave "x=1", and the length check ensures at least one character follows.
    /// </summary>
    private static IfClause ParseIfClause(string full_if_command, Queue<Token> tokens, ParserParameters parameters)
    {
        //Parse the command part of the if command
        if (full_if_command.Length < 4)
            throw new Exception("Missing conditional from if command");

        //Remove the if part of the command
        var comparison_text = full_if_command.Substring(3);

        //Parse the comparison to make up the if command part of the clause
        //If user supplied a preparser step, then run it
        if (parameters.decoder != null)
            comparison_text = parameters.decoder(comparison_text);
        // Tokenizes the decoded text but passes the raw command for error messages.
        var comparison = TokenizeAndParseComparison(comparison_text, full_if_command, parameters);

        var if_clause = new IfClause(parameters);
        // Stops with the endif, else or elseif token at the head, which the loop below dequeues.
        var first_command_clause_set = Parse(tokens, parameters); // all tokens up until the first endif, else, or else if

        //Assign our true clause
        if_clause.if_clause = Tuple.Create(comparison, (Clause)first_command_clause_set);

        //Parse the remaining commands
        while (tokens.Count > 0)
        {
            var token = tokens.Dequeue();

            if (token is LiteralToken)
            {
                first_command_clause_set.clauses.Add(new LiteralClause(token.token, parameters));
            }
            else if (token is CommandToken)
            {
                //If their command is one of our clause directives then handle it locally
                // Otherwise pass it on
                if (token.token.StartsWith("endif"))
                {
                    return if_clause;
                }
                // "elseif" must be tested before "else" because it also starts with "else".
                if (token.token.StartsWith("elseif"))
                {
                    if_clause.else_if_clauses.Add(ParseElseIf(token.token, tokens, parameters));
                }
                else if (token.token.StartsWith("else"))
                {
                    // A later else replaces an earlier else body.
                    if_clause.else_clause = Parse(tokens, parameters);
                }
                else
                    throw new Exception("Invalid command token " + token.token + " found in " + full_if_command);
            }
        }

        // Reached when the queue runs out without an endif; the clause is returned unterminated
        // rather than rejected.
        return if_clause;
    }

    /// <summary>
    /// Reads key="value" pairs. A key is any literal, and a value must be a StringLiteralToken
    /// (quoted or square-bracketed text). "=" is skipped, so key "value" works too, while other
    /// operators throw. A duplicate key keeps the last value, and a trailing key with no value is
    /// dropped.
    /// </summary>
    public static Dictionary<string, string> ParseCommandAttributes(string attribute_text)
    {
        //tokenize the text
        var tokens = Tokenizer.TokenizeCommandParameters(attribute_text);

        //Single pass parse on all k - v pairs to extract attributes
        var attributes = new Dictionary<string, string>();
        // An empty string marks that no key is waiting for a value.
        var last_lit = "";

        while (tokens.Count > 0)
        {
            var token = tokens.Dequeue();

            var sl = token as LiteralToken;
            if (sl != null)
            {
                if (last_lit != "")
                {
                    if (token is StringLiteralToken)
                    {
                        if (last_lit == "")
                            throw new Exception("Unexpected string literal!");

                        attributes[last_lit] = token.token;
                        last_lit = "";
                    }
                    else
                        throw new Exception("Expected a string literal!");
                }
                else
                    last_lit = token.token;
            }
            else if (token is OperatorToken)
            {
                if (((OperatorToken)token).op != Operator.Equals)
                    throw new Exception("Unexpected token" + token.token);
            }
        }

        return attributes;
    }

    /// <summary>
    /// command is e.g. "elseif x=1", and Substring(7) drops "elseif" and one separator. Exactly
    /// seven characters leave an empty comparison.
    /// </summary>
    private static Tuple<BooleanClause, Clause> ParseElseIf(string command, Queue<Token> tokens, ParserParameters parameters)
    {
        if (command.Length < 7)
            throw new Exception("Missing conditional from if command");

        var comparison = TokenizeAndParseComparison(command.Substring(7), command, parameters);
        Clause clause_set = Parse(tokens, parameters); // all tokens up until next endif, else, or else if

        return Tuple.Create(comparison, clause_set);
    }
}
