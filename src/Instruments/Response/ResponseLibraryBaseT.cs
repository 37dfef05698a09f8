/*
 * Loads and saves a response library as XML. Load reads the root's Description and LampType
 * children and passes the item elements to a new ResponseItemCollectionT. Save replaces XDoc with
 * a new document whose root is named after this class and holds those two elements followed by the
 * items. Items must be set, by Load or by a subclass, before Save is called.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Xml.Linq;

namespace Norletec.Instruments.Response
{
	/// <obvioleteComment>
	/// Use <see cref="ResponseLibraryT"/> instead
	/// </obvioleteComment>
	[Obsolete("Use ResponseLibraryT instead")]
	public class ResponseLibraryBaseT
	{
		#region private
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private XDocument xDoc;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private ResponseItemCollectionT items;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string description;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string lampType;
		#endregion

		public ResponseLibraryBaseT()
		{
		}

		#region Properties
		public XDocument XDoc { get => xDoc; private set => xDoc = value; }
		public ResponseItemCollectionT Items { get => items; protected set => items = value; }
		public string Description { get => description; protected set => description = value; }
		public string LampType { get => lampType; protected set => lampType = value; }
		#endregion

		#region Methods
		public void Load(string path)
		{
			XDoc = XDocument.Load(path);
			var e = XDoc.Root;
			// Element returns null for a missing child, so a file without Description or LampType
			// fails here with NullReferenceException.
			Description = e.Element(nameof(Description)).Value;
			LampType = e.Element(nameof(LampType)).Value;
			Items = new ResponseItemCollectionT();
			// Only direct children of the root with the name in Strings.c10.bks become items;
			// other elements are ignored.
			Items.FromXElements(e.Elements(Strings.c10.bks).ToList());
		}

		public void Save(string path)
		{
			// After a save, XDoc holds what was written rather than the loaded file; Load does not
			// check the root element's name.
			XDoc = new XDocument();
			XDoc.Add(new XElement(nameof(ResponseLibraryBaseT),
				new XElement(nameof(Description), Description),
				new XElement(nameof(LampType), LampType),
				Items.ToXElementsFile()
				));
			XDoc.Save(path);
		}
		#endregion Methods
	}
}
