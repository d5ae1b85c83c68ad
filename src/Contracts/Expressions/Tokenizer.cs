/*
 * Turns template text into tokens in two layers: Tokenize splits a document into literal text and
 * command bodies between start and end delimiters, and TokenizeCommandParameters breaks parameter
 * text into literals, quoted or bracketed string literals, $-prefixed variables and operators with
 * a small state machine. Every operator, quote or bracket first flushes the buffered characters
 * through GobbleLiteralToken, which keeps the tokens in left-to-right order.
 */
using Contracts.Expressions.Tokens;
using System;
using System.Collections.Generic;
using System.Text;

namespace Contracts.Expressions;

public static class Tokenizer
{
    /// <summary>
    /// Unknown is normal scanning; the other two states hold while inside double quotes or inside [
    /// and ].
    /// </summary>
    public enum TokenState
    {
        Unknown,
        InString,
        InSquareBracketIdentifier
    };

    /// <summary>
    /// Emits the buffered characters as one token and clears the buffer; an empty buffer adds
    /// nothing, so callers can flush before every operator without creating empty literals.
    /// </summary>
    public static void GobbleLiteralToken(StringBuilder token_data, Queue<Token> tokens, long pos)
    {
        if (token_data.Length == 0)
            return;

        var token_text = token_data.ToString();
        token_data.Clear();

        // A leading $, as in $count, makes a VariableLiteralToken.
        if (token_text[0] == '$')
            tokens.Enqueue(new VariableLiteralToken(token_text, pos));
        else
            tokens.Enqueue(new LiteralToken(token_text, pos));
    }

    /// <summary>
    /// Example: x &gt;= 5 AND !flag yields literal x, GreaterThanOrEqualTo, literal 5, And, Not,
    /// literal flag.
    /// </summary>
    public static Queue<Token> TokenizeCommandParameters(string comparison)
    {
        var tokens = new Queue<Token>();
        var literal = new StringBuilder();

        var state = TokenState.Unknown;

        for (var i = 0; i < comparison.Length; i++)
        {
            // Whitespace outside quotes and brackets is dropped without ending the current
            // literal, so a b reads as the single literal ab; values with spaces need quotes or
            // square brackets.
            var cur_char = comparison[i];

            //Skip whitespace for now
            if (state == TokenState.Unknown && (cur_char == ' ' || Char.IsWhiteSpace(cur_char)))
                continue;

            //Gobble string
            if (cur_char == '\"')
            {
                // Closing quote: the position is the first character inside the quotes, e.g. "ab"
                // closes at i = 3 and reports 3 - 2 = 1.
                if (state == TokenState.InString)
                {
                    //Pop first quote and middle stuff as string literal token
                    state = TokenState.Unknown;
                    tokens.Enqueue(new StringLiteralToken(literal.ToString(), i - literal.Length));
                    literal = new StringBuilder();
                }
                else
                {
                    if (state == TokenState.InSquareBracketIdentifier)
                        throw new Exception("Invalid string literal found!");

                    // An opening quote flushes the unquoted text first, so x"y" yields literal x
                    // and then string literal y.
                    state = TokenState.InString;
                    GobbleLiteralToken(literal, tokens, i - literal.Length);
                }
                continue;
            }

            //Appending everything until close quote
            if (state == TokenState.InString)
            {
                // Everything inside quotes is kept, including spaces and operator characters,
                // because this branch runs before any operator test.
                literal.Append(cur_char);
                continue;
            }

            if (cur_char == ']')
            {
                if (state == TokenState.InSquareBracketIdentifier)
                {
                    state = TokenState.Unknown;
                    // A bracketed name becomes a StringLiteralToken too, so [first name] keeps its
                    // space, since whitespace is only skipped in the Unknown state.
                    tokens.Enqueue(new StringLiteralToken(literal.ToString(), i - literal.Length));
                    literal = new StringBuilder();
                }
                else
                {
                    if (state == TokenState.InString)
                        throw new Exception("Invalid ] found!");
                    literal.Append(cur_char);
                }
            }
            else if (cur_char == '[')
            {
                if (state == TokenState.InSquareBracketIdentifier)
                    throw new Exception("Invalid [ found!");
                if (state == TokenState.InString)
                    throw new Exception("Invalid [ found!");

                state = TokenState.InSquareBracketIdentifier;
                GobbleLiteralToken(literal, tokens, i - literal.Length);
            }
            else if (cur_char == '(')
            {
                // Flushing first means a=b yields literal a, Equals at offset 1, then literal b.
                GobbleLiteralToken(literal, tokens, i - literal.Length);
                tokens.Enqueue(new OperatorToken(Operator.OpenBracket, i));
            }
            else if (cur_char == ')')
            {
                GobbleLiteralToken(literal, tokens, i - literal.Length);
                tokens.Enqueue(new OperatorToken(Operator.CloseBracket, i));
            }
            else if (cur_char == '=')
            {
                GobbleLiteralToken(literal, tokens, i - literal.Length);
                tokens.Enqueue(new OperatorToken(Operator.Equals, i));
            }
            else if (cur_char == '~')
            {
                GobbleLiteralToken(literal, tokens, i - literal.Length);
                tokens.Enqueue(new OperatorToken(Operator.Contains, i));
            }
            else if (cur_char == ',')
            {
                GobbleLiteralToken(literal, tokens, i - literal.Length);
                tokens.Enqueue(new OperatorToken(Operator.Comma, i));
            }
            else if (cur_char == '>')
            {
                // Looks one character ahead and ++i skips the =, so x>=5 gives
                // GreaterThanOrEqualTo at offset 1; the Length - 1 bound keeps a trailing > from
                // reading past the end.
                if (i < comparison.Length - 1 && comparison[i + 1] == '=')
                {
                    GobbleLiteralToken(literal, tokens, i - literal.Length);
                    tokens.Enqueue(new OperatorToken(Operator.GreaterThanOrEqualTo, i));
                    ++i;
                }
                else
                {
                    GobbleLiteralToken(literal, tokens, i - literal.Length);
                    tokens.Enqueue(new OperatorToken(Operator.GreaterThan, i));
                }
            }
            else if (cur_char == '<')
            {
                if (i < comparison.Length - 1 && comparison[i + 1] == '=')
                {
                    GobbleLiteralToken(literal, tokens, i - literal.Length);
                    tokens.Enqueue(new OperatorToken(Operator.LessThanOrEqualTo, i));
                    ++i;
                }
                else
                {
                    GobbleLiteralToken(literal, tokens, i - literal.Length);
                    tokens.Enqueue(new OperatorToken(Operator.LessThan, i));
                }
            }
            else if (cur_char == '!')
            {
                // != is NotEquals, !~ is DoesntContain, and a lone ! is Not.
                if (i < comparison.Length - 1 && comparison[i + 1] == '=')
                {
                    GobbleLiteralToken(literal, tokens, i - literal.Length);
                    tokens.Enqueue(new OperatorToken(Operator.NotEquals, i));
                    ++i;
                }
                else if (i < comparison.Length - 1 && comparison[i + 1] == '~')
                {
                    GobbleLiteralToken(literal, tokens, i - literal.Length);
                    tokens.Enqueue(new OperatorToken(Operator.DoesntContain, i));
                    ++i;
                }
                else
                {
                    GobbleLiteralToken(literal, tokens, i - literal.Length);
                    tokens.Enqueue(new OperatorToken(Operator.Not, i));
                }
            }
            else if (cur_char == 'A' || cur_char == 'a')
            {
                // An a preceded by a letter or digit, as in bar, is part of a word and stays text.
                if (i != 0 && Char.IsLetterOrDigit(comparison[i - 1]))
                {
                    literal.Append(cur_char);
                }
                else if (i < comparison.Length - 3 && String.Compare(comparison.Substring(i + 1, 2), "ND", true) == 0 && !Char.IsLetterOrDigit(comparison[i + 3]))
                {
                    // AND, in any letter case, counts only as a whole word with at least one
                    // character after it: x and y splits, while andrew or a trailing AND stay
                    // literal text. The i += 2 plus the loop's i++ moves past N and D.
                    GobbleLiteralToken(literal, tokens, i - literal.Length);
                    tokens.Enqueue(new OperatorToken(Operator.And, i));
                    i += 2;
                }
                else
                    literal.Append(cur_char);
            }
            else if (cur_char == 'O' || cur_char == 'o')
            {
                if (i != 0 && Char.IsLetterOrDigit(comparison[i - 1]))
                {
                    literal.Append(cur_char);
                }
                else if (i < comparison.Length - 2 && (comparison[i + 1] == 'R' || comparison[i + 1] == 'r') && !Char.IsLetterOrDigit(comparison[i + 2]))
                {
                    // OR follows the same rules, so a or b splits but order and a trailing OR stay
                    // text; i++ skips the R.
                    GobbleLiteralToken(literal, tokens, i - literal.Length);
                    tokens.Enqueue(new OperatorToken(Operator.Or, i));
                    i++;
                }
                else
                    literal.Append(cur_char);
            }
            else
                literal.Append(cur_char);
        }

        // Final flush; text after an unclosed quote or [ arrives here as an ordinary literal, not
        // a string literal.
        GobbleLiteralToken(literal, tokens, comparison.Length - literal.Length);

        return tokens;
    }

    /// <summary>
    /// Reads key="value" pairs: name="x" size="y" gives name -&gt; x and size -&gt; y. A literal
    /// with no pending key becomes the key; the next literal must be a StringLiteralToken or an
    /// exception is thrown, and a key left without a value is dropped.
    /// </summary>
    private static Dictionary<string, string> ParseCommandAttributes(string attribute_text)
    {
        //tokenize the text
        var tokens = TokenizeCommandParameters(attribute_text);

        //Single pass parse on all k - v pairs to extract attributes
        var attributes = new Dictionary<string, string>();
        var last_lit = "";

        while (tokens.Count > 0)
        {
            var token = tokens.Dequeue();

            if (token is LiteralToken)
            {
                if (last_lit != "")
                {
                    if (token is StringLiteralToken)
                    {
                        if (last_lit == "")
                            throw new Exception("Unexpected string literal!");

                        // Assigning through the indexer lets a repeated key keep its last value
                        // instead of throwing.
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
                // Equals only separates key from value and is skipped; any other operator throws.
                if (((OperatorToken)token).op != Operator.Equals)
                    throw new Exception("Unexpected token" + token.token);
            }
        }

        return attributes;
    }

    /// <summary>
    /// Positions are offsets into data. With { and }, "Hi {x} there" gives literal "Hi " at 0,
    /// command x at 3 and literal " there" at 6.
    /// </summary>
    public static Queue<Token> Tokenize(string data, string command_start, string command_end)
    {
        //Our output is a queue of parsed tokens
        var tokens = new Queue<Token>();

        //Find the start of our command
        var start_index = data.IndexOf(command_start, StringComparison.Ordinal);

        // No command at all: the whole input, even an empty string, is one literal at offset 0.
        if (start_index == -1)
        {
            var literal = new LiteralToken(data, 0);
            tokens.Enqueue(literal);
            return tokens;
        }

        if (start_index > 0)
        {
            //We found our first command, but we missed some text. Add that text as a literal token
            var literal = new LiteralToken(data.Substring(0, start_index), 0);
            tokens.Enqueue(literal);
        }

        while (start_index > -1)
        {
            //Start parsing command. Commands are in the format COMMAND_START command options COMMAND_END
            var end_index = data.IndexOf(command_end, start_index + 1, StringComparison.Ordinal);

            // The first end delimiter after the start closes the command, so nested starts stay
            // inside its body; with none, everything from start_index on is kept as literal text.
            if (end_index < 0)
            {
                //We don't have our closing } so add this whole damn thing as a literal.
                var literal = new LiteralToken(data.Substring(start_index), start_index);
                tokens.Enqueue(literal);
                break;
            }
            else
            {
                //Parse our command options and add them to our command queue
                var full_command = data.Substring(
                    start_index + command_start.Length,
                    end_index - start_index - command_start.Length
                );

                //Add command token
                tokens.Enqueue(new CommandToken(full_command, start_index));
            }

            // The search resumes past end_index; with no further command, text after the end
            // delimiter becomes a trailing literal unless the delimiter ends the data.
            start_index = data.IndexOf(command_start, end_index + 1, StringComparison.Ordinal);
            if (start_index == -1)
            {
                //Grab any remaining non-command text
                if (end_index == data.Length - command_end.Length)
                    //There was nothing at all left in text, so return
                    break;

                var text = data.Substring(end_index + command_end.Length);
                tokens.Enqueue(new LiteralToken(text, end_index + command_end.Length));
                break;
            }

            // Only a non-empty gap is emitted, so {a}{b} gives two command tokens with no empty
            // literal between them.
            if (start_index != end_index + command_end.Length)
            {
                //Grab all text between previous end command and next command start
                var text = data.Substring(end_index + command_end.Length, start_index - end_index - command_end.Length);
                tokens.Enqueue(new LiteralToken(text, end_index + command_end.Length));
            }
        }

        return tokens;
    }
}
