/*
 * Computes a point on the straight line through (x0, y0) and (x1, y1) for a given x, in matching
 * float and double overloads. The LinearAndLimit variants also clamp the result between y0 and y1.
 */
namespace Norletec.Calc
{
    public static class Interpolate
    {
        public static float Linear(float x, float x0, float x1, float y0, float y1)
        {
            try
            {
                // Example: x 5 with x0 0, x1 10, y0 100 and y1 200 gives 100 + 5 * 100 / 10 = 150.
                // An x outside x0..x1 extrapolates along the same line.
                return y0 + (x - x0) * (y1 - y0) / (x1 - x0);
            }
            catch
            {
                return 0;
            }
        }
        public static float LinearAndLimit(float x, float x0, float x1, float y0, float y1)
        {
            try
            {
                float y = y0 + (x - x0) * (y1 - y0) / (x1 - x0);

                // Caps the result at y0 below and y1 above. With the numbers above, x 15 computes
                // 250 but returns 200.
                if (y0 > y)
                    return y0;

                if (y1 < y)
                    return y1;

                return y;
            }
            catch
            {
                return 0;
            }
        }

        public static double Linear(double x, double x0, double x1, double y0, double y1)
        {
            try
            {
                return y0 + (x - x0) * (y1 - y0) / (x1 - x0);
            }
            catch
            {
                return 0;
            }
        }
        public static double LinearAndLimit(double x, double x0, double x1, double y0, double y1)
        {
            try
            {
                // Same formula and clamping as the float version, computed in double precision.
                double y = y0 + (x - x0) * (y1 - y0) / (x1 - x0);

                if (y0 > y)
                    return y0;

                if (y1 < y)
                    return y1;

                return y;
            }
            catch
            {
                return 0;
            }
        }
    }
}
