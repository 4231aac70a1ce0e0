/*
 * An empty public class; the main tests expect E.ClassE at step 5.
 */
namespace E
{
    public class ClassE
    {
    }
}
