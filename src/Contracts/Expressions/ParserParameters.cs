/*
 * Holds the shared settings and state for token parsing: a thread-safe map of token parsers keyed
 * by string, a string decoder and encoder, a property expression engine, a simple parser and
 * several behaviour flags.
 */
using System.Collections.Concurrent;
using Contracts.Expressions.Properties;


namespace Contracts.Expressions
{
    public class ParserParameters
    {
        public ConcurrentDictionary<string, TokenParser> parsers;
        public StringDecoder decoder;
        public StringEncoder encoder;
        public string current;
        public Contracts.Expressions.Properties.PropertyExpressionEngine engine;
        public TokenParser simple_parser;
        public bool IsPreParse {get; set;}
        public bool PrintStringLiteralsInQuotes {get; set;}

        public bool return_blank_after_failed_prop_match;
        /// <summary>
        /// Both flags start false; return_blank_after_failed_prop_match is left at its default of
        /// false.
        /// </summary>
        public ParserParameters()
        {
            IsPreParse = false;
            PrintStringLiteralsInQuotes = false;
        }
    }
}
