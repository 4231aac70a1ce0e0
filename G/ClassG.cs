/*
 * An empty public class with no members, fields or constructor logic.
 */
namespace G
{
    public class ClassG
    {
    }
}
