/*
 * The constructor creates and discards a K.ClassK, so ClassJ depends on ClassK.
 */
namespace J
{
    public class ClassJ
    {
        public ClassJ()
        {
            new K.ClassK();
        }
    }
}
