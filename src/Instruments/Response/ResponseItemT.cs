/*
 * Turns one response table entry into an XML element and back; the child element names are the
 * property names, so the element that ToXElement writes can be read again by the XElement
 * constructor.
 */
using System.Xml.Linq;

namespace Norletec.Instruments.Response
{
	/// <summary>
	/// One response table entry: item name, unit text, response factor, weight and filter folder.
	/// </summary>
	public class ResponseItemT
	{
		public ResponseItemT(string name, string unit, float factor, float weight, string filterFolder)
		{
			Name = name;
			Unit = unit;
			Factor = factor;
			Weight = weight;
			FilterFolder = filterFolder;
		}

		/// <summary>
		/// Every child element must be present: a missing one makes Element return null, and the
		/// following Value read or float cast then throws.
		/// </summary>
		public ResponseItemT(XElement xelement)
			: this(xelement.Element(nameof(Name)).Value, xelement.Element(nameof(Unit)).Value,
				(float)xelement.Element(nameof(Factor)), (float)xelement.Element(nameof(Weight)),
				xelement.Element(nameof(FilterFolder)).Value)
		{
		}

		#region Properties
		public string Name { get; }
		public string Unit { get; }
		public float Factor { get; }
		public float Weight { get; }
		public string FilterFolder { get; }
		#endregion

		public XElement ToXElement()
		{
			// The wrapper element is named with c10.bks, whose text is "bks"; reading ignores the
			// wrapper's name and looks only at its children.
			return new XElement(Strings.c10.bks,
				new XElement(nameof(Name), Name),
				new XElement(nameof(Unit), Unit),
				new XElement(nameof(Factor), Factor),
				new XElement(nameof(Weight), Weight),
				new XElement(nameof(FilterFolder), FilterFolder));
		}
	}
}
