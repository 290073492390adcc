/*
 * Declares an empty sealed class in the namespace; it has no members.
 */
namespace garreLix
{
    public sealed class Messages1
    {
    }
}
