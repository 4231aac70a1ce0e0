/*
 * An empty public class; the main tests expect it from L/bin/Debug/L.dll.
 */
namespace L
{
    public class ClassL
    {
    }
}
