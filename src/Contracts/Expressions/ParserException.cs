/*
 * Exception that carries a message plus the position supplied by whoever throws it.
 */
using System;

namespace Contracts.Expressions;

public class ParserException : Exception
{
    public ParserException(string message, long position) : base(message)
    {
        this.Position = position;
    }

    public long Position { get; set; }
}
