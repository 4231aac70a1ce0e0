/*
 * The constructor creates and discards an I.ClassI, so ClassH depends on ClassI.
 */
namespace H
{
    public class ClassH
    {
        public ClassH()
        {
            new I.ClassI();
        }
    }
}
