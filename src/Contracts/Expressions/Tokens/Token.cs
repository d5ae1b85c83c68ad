/*
 * Base token: the raw text plus its character offset in the source.
 */
namespace Contracts.Expressions.Tokens;

public class Token
{
    public string token;

    public Token(string t, long position)
    {
        token = t;
        Position = position;
    }

    public long Position { get; private set; }
}
