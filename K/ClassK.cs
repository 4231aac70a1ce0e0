/*
 * An empty public class; constructing ClassJ always creates one of these.
 */
namespace K
{
    public class ClassK
    {
    }
}
