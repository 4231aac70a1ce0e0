/*
 * An empty public class; the main tests expect A.ClassA at step 1.
 */
namespace A
{
    public class ClassA
    {
    }
}
