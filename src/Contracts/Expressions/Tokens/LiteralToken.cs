/*
 * Literal token types; the variable and string subtypes add no data and differ from the base by
 * type alone.
 */
namespace Contracts.Expressions.Tokens;

public class LiteralToken : Token
{
    public LiteralToken(string t, long position) : base(t, position)
    {
    }
}

public class VariableLiteralToken : LiteralToken
{
    public VariableLiteralToken(string t, long position) : base(t, position)
    {
    }
}

public class StringLiteralToken : LiteralToken
{
    public StringLiteralToken(string t, long position) : base(t, position)
    {
    }
}
