/*
 * Clamps a value to an inclusive range, and tests whether a value lies in one, for int, uint,
 * long, ulong and double. Each numeric overload checks the minimum first and the maximum second.
 * Each MinMaxPair overload reads the pair's Minimum and Maximum and forwards them to the numeric
 * overload of the same type, so all range logic sits in the numeric versions.
 */
namespace Norletec.Calc
{
    public static class Limit
    {
        public static int ToBounds(int value, int minimum, int maximum)
        {
            // The minimum is tested first. If minimum exceeds maximum, a value below minimum
            // returns minimum and every other value returns maximum. For example, value 7 with
            // minimum 10 and maximum 5 returns 10, and value 12 returns 5.
            if (value < minimum)
                return minimum;

            if (value > maximum)
                return maximum;

            // Bounds are inclusive: value 5 with minimum 0 and maximum 5 passes both checks and
            // comes back unchanged.
            return value;
        }
        public static int ToBounds(int value, MinMaxPair<int> limits)
        {
            // Unpacks the pair so the three-argument overload does the clamping.
            return ToBounds(value, limits.Minimum, limits.Maximum);
        }
        public static uint ToBounds(uint value, uint minimum, uint maximum)
        {
            // For unsigned types with minimum 0, this test can never succeed.
            if (value < minimum)
                return minimum;

            if (value > maximum)
                return maximum;

            return value;
        }
        public static uint ToBounds(uint value, MinMaxPair<uint> limits)
        {
            return ToBounds(value, limits.Minimum, limits.Maximum);
        }
        public static long ToBounds(long value, long minimum, long maximum)
        {
            if (value < minimum)
                return minimum;

            if (value > maximum)
                return maximum;

            return value;
        }
        public static long ToBounds(long value, MinMaxPair<long> limits)
        {
            return ToBounds(value, limits.Minimum, limits.Maximum);
        }
        public static ulong ToBounds(ulong value, ulong minimum, ulong maximum)
        {
            if (value < minimum)
                return minimum;

            if (value > maximum)
                return maximum;

            return value;
        }
        public static ulong ToBounds(ulong value, MinMaxPair<ulong> limits)
        {
            return ToBounds(value, limits.Minimum, limits.Maximum);
        }
        public static double ToBounds(double value, double minimum, double maximum)
        {
            // NaN fails both comparisons, so a NaN value is returned as is.
            if (value < minimum)
                return minimum;

            if (value > maximum)
                return maximum;

            return value;
        }
        public static double ToBounds(double value, MinMaxPair<double> limits)
        {
            return ToBounds(value, limits.Minimum, limits.Maximum);
        }

        public static bool IsInside(int value, int minimum, int maximum)
        {
            // Both ends count as inside: 10 with range 0..10 returns true, and 11 returns false.
            // If minimum is greater than maximum, no int passes both checks, so the result is
            // false.
            if (value < minimum)
                return false;

            if (value > maximum)
                return false;

            return true;
        }
        public static bool IsInside(int value, MinMaxPair<int> limits)
        {
            // Forwards the pair's Minimum and Maximum to the int overload above.
            return IsInside(value, limits.Minimum, limits.Maximum);
        }
        public static bool IsInside(uint value, uint minimum, uint maximum)
        {
            if (value < minimum)
                return false;

            if (value > maximum)
                return false;

            return true;
        }
        public static bool IsInside(uint value, MinMaxPair<uint> limits)
        {
            return IsInside(value, limits.Minimum, limits.Maximum);
        }
        public static bool IsInside(long value, long minimum, long maximum)
        {
            if (value < minimum)
                return false;

            if (value > maximum)
                return false;

            return true;
        }
        public static bool IsInside(long value, MinMaxPair<long> limits)
        {
            return IsInside(value, limits.Minimum, limits.Maximum);
        }
        public static bool IsInside(ulong value, ulong minimum, ulong maximum)
        {
            if (value < minimum)
                return false;

            if (value > maximum)
                return false;

            return true;
        }
        public static bool IsInside(ulong value, MinMaxPair<ulong> limits)
        {
            return IsInside(value, limits.Minimum, limits.Maximum);
        }
        public static bool IsInside(double value, double minimum, double maximum)
        {
            if (value < minimum)
                return false;

            if (value > maximum)
                return false;

            return true;
        }
        public static bool IsInside(double value, MinMaxPair<double> limits)
        {
            return IsInside(value, limits.Minimum, limits.Maximum);
        }
    }
}
