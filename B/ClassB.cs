/*
 * An empty public class; the main tests expect B.ClassB at step 2.
 */
namespace B
{
    public class ClassB
    {
    }
}
