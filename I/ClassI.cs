/*
 * An empty public class; constructing ClassH always creates one of these.
 */
namespace I
{
    public class ClassI
    {
    }
}
