/*
 * Delegate type for a function that takes one string and returns its encoded form.
 */
namespace Contracts.Expressions
{
    public delegate string StringEncoder(string text);
}
