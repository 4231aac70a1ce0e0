/*
 * An empty public class with no members, fields or constructor logic.
 */
namespace F
{
    public class ClassF
    {
    }
}
