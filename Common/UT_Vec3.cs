/*
 * A mutable triple of integer x, y and z values, filled by the constructor.
 */
namespace Common
{
    public class UT_Vec3
    {
        public int x;
        public int y;
        public int z;
        public UT_Vec3(int tx, int ty, int tz)
        {
            x = tx;
            y = ty;
            z = tz;
        }
    }
}
