/*
 * Command and operator tokens; an operator token's text is its Operator value's name, and it keeps
 * the value itself.
 */
namespace Contracts.Expressions.Tokens;

public class CommandToken : Token
{
    public CommandToken(string t, long position) : base(t, position)
    {
    }
}

public class OperatorToken : Token
{
    public Operator op;

    public OperatorToken(Operator op, long position) : base(op.ToString(), position)
    {
        this.op = op;
    }
}
