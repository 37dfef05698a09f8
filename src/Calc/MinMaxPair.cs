/*
 * Holds a lower and an upper value of one type together.
 */
namespace Norletec.Calc
{
    public class MinMaxPair<T>
    {
        public T Minimum { get; set; }
        public T Maximum { get; set; }
    }
}
