/*
 * Delegate type for a function that takes one string and returns its decoded form.
 */
namespace Contracts.Expressions
{
    public delegate string StringDecoder(string text);
}
