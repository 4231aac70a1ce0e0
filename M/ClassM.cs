/*
 * The constructor creates an H.ClassH, which in turn creates an I.ClassI.
 */
namespace M
{
    public class ClassM
    {
        public ClassM()
        {
            new H.ClassH();
        }
    }
}
