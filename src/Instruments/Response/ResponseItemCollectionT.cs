/*
 * Keeps response table entries as a list and turns them into XML elements and back, one element
 * per entry.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace Norletec.Instruments.Response
{
	public class ResponseItemCollectionT : List<ResponseItemT>
	{
		public void FromXElements(List<XElement> xelements)
		{
			// Loading replaces the current entries instead of adding to them.
			Clear();
			AddRange(xelements.Select(e => new ResponseItemT(e)));
		}

		public IEnumerable<XElement> ToXElementsFile()
		{
			// The Select is lazy, so each entry is converted only when the result is enumerated.
			return this.Select(item => item.ToXElement());
		}
	}
}
