/*
 * An empty public class; the main tests expect D.ClassD at step 4.
 */
namespace D
{
    public class ClassD
    {
    }
}
