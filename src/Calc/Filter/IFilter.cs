/*
 * Filter contract: samples go in through Update, and the current result is read from Value.
 */
namespace Norletec.Calc.Filter;

public interface IFilter
{
    double Value { get; }
    void Reset();
    void Reset(double value);
    void Update(double newvalue);
}
