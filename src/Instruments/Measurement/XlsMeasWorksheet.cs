/*
 * Declares a class whose only member is a parameterless constructor with an empty body.
 */
namespace Norletec.Measurement
{
	public class XlsMeasWorksheet
	{
		public XlsMeasWorksheet()
		{
		}
	}
}
