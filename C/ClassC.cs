/*
 * An empty public class; the main tests expect C.ClassC at step 3.
 */
namespace C
{
    public class ClassC
    {
    }
}
