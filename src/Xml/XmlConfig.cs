/*
 * Loads the settings file once into an in-memory XDocument, and Exchange calls then move values
 * between that tree and callers' variables, the write flag choosing the direction. Scalar
 * overloads turn their value into text, pass it to ExchangeText, which finds the node through
 * Node, and parse it back on reading, so one call can both load and save a setting. Nothing
 * reaches disk until Save.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace Norletec.Xml
{
    /// <summary>
    /// The program's settings: one XML file whose root is "configuration". An xpath that starts
    /// with '/' is absolute, any other is below the root. A key starting with '@' is an
    /// attribute, any other a child element.
    /// </summary>
    public class XmlConfig
    {
        public const string RootName = "configuration";
        public const string GlobalsXPath = "/" + RootName + "/globals";

        private readonly XDocument document;

        public XmlConfig(string filename)
        {
            Filename = filename;
            try
            {
                document = File.Exists(filename) ? XDocument.Load(filename) : null;
            }
            catch (Exception ex)
            {
                Diagnostics.Trace.Exc(ex);
            }
            // A missing file, a load error (document stays null after the catch) or another root
            // name all give an empty root, so Node can always start from document.Root; Save then
            // overwrites such a file.
            if (document?.Root?.Name != RootName) document = new XDocument(new XElement(RootName));
        }

        public string Filename { get; }

        /// <summary>
        /// Write errors are not caught here and reach the caller.
        /// </summary>
        public void Save() => document.Save(Filename);

        /// <summary>
        /// Walks one child per path part, taking the first child of that name; with create it adds
        /// each missing element, otherwise it gives null at the first one missing. An empty xpath
        /// gives the root.
        /// </summary>
        private XElement Node(string xpath, bool create)
        {
            XElement node = document.Root;
            IEnumerable<string> parts = xpath.Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries);
            // The first part of an absolute path is skipped unchecked as the root: GlobalsXPath
            // walks only globals below the root.
            if (xpath.StartsWith("/")) parts = parts.Skip(1);
            foreach (string part in parts)
            {
                XElement child = node.Element(part);
                if (child == null)
                {
                    if (!create) return null;
                    node.Add(child = new XElement(part));
                }
                node = child;
            }
            return node;
        }

        /// <summary>
        /// Reading does not create, so a missing path or key gives false and leaves text as it was;
        /// writing creates the path, so node is never null there.
        /// </summary>
        private bool ExchangeText(bool write, string xpath, string key, ref string text)
        {
            XElement node = Node(xpath, write);
            bool attribute = key.StartsWith("@");
            string name = attribute ? key.Substring(1) : key;
            if (write)
            {
                if (attribute) node.SetAttributeValue(name, text);
                else node.SetElementValue(name, text);
                return true;
            }
            string value = attribute ? node?.Attribute(name)?.Value : node?.Element(name)?.Value;
            if (value == null) return false;
            text = value;
            return true;
        }

        public void Exchange(bool write, string xpath, string key, ref string value)
        {
            // Null is written as empty; on reading, value changes only when the key exists, so
            // null stays null for a missing key.
            string text = value ?? string.Empty;
            if (ExchangeText(write, xpath, key, ref text)) value = text;
        }

        public void Exchange(bool write, string xpath, string key, ref uint value)
        {
            string text = value.ToString(CultureInfo.InvariantCulture);
            // A stored -1 fails the uint parse, and the old value is kept.
            if (ExchangeText(write, xpath, key, ref text) && uint.TryParse(text, NumberStyles.Integer, CultureInfo.InvariantCulture, out uint v)) value = v;
        }

        public void Exchange(bool write, string xpath, string key, ref bool value)
        {
            // bool.TryParse ignores case, so a hand-edited true also reads.
            string text = value.ToString();
            if (ExchangeText(write, xpath, key, ref text) && bool.TryParse(text, out bool v)) value = v;
        }

        public void Exchange(bool write, string xpath, string key, ref Point value)
        {
            string text = value.X.ToString(CultureInfo.InvariantCulture) + "," + value.Y.ToString(CultureInfo.InvariantCulture);
            if (ExchangeText(write, xpath, key, ref text) && TryParsePair(text, out int x, out int y)) value = new Point(x, y);
        }

        public void Exchange(bool write, string xpath, string key, ref Size value)
        {
            string text = value.Width.ToString(CultureInfo.InvariantCulture) + "," + value.Height.ToString(CultureInfo.InvariantCulture);
            if (ExchangeText(write, xpath, key, ref text) && TryParsePair(text, out int w, out int h)) value = new Size(w, h);
        }

        /// <summary>
        /// The collection is kept as one "item" element for each entry below the key's element.
        /// </summary>
        public void Exchange(bool write, string xpath, string key, ICollection<string> values)
        {
            XElement node = Node(xpath, write);
            if (write)
            {
                // Writing replaces the first element of that name, so an empty collection leaves
                // an empty element.
                node.Element(key)?.Remove();
                node.Add(new XElement(key, values.Select(v => new XElement("item", v))));
                return;
            }
            XElement list = node?.Element(key);
            // A missing element leaves the collection as it is; an element without items empties
            // it.
            if (list == null) return;
            values.Clear();
            foreach (XElement item in list.Elements("item")) values.Add(item.Value);
        }

        /// <summary>
        /// Needs exactly one comma, so 1,2,3 fails; NumberStyles.Integer allows white space and a
        /// sign, so "10, -20" gives 10 and -20.
        /// </summary>
        private static bool TryParsePair(string text, out int a, out int b)
        {
            a = b = 0;
            string[] parts = text.Split(',');
            return parts.Length == 2
                && int.TryParse(parts[0], NumberStyles.Integer, CultureInfo.InvariantCulture, out a)
                && int.TryParse(parts[1], NumberStyles.Integer, CultureInfo.InvariantCulture, out b);
        }
    }

    /// <summary>
    /// A value of type T that is written into XML as text and read back from it.
    /// </summary>
    public abstract class XmlValue<T>
    {
        protected XmlValue(T value)
        {
            Value = value;
        }

        public T Value { get; set; }

        public abstract bool TryFormat(ref string xmltext);

        public abstract bool TryParse(string xmltext);
    }
}
