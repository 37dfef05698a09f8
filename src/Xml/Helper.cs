/*
 * Reformats XML text by parsing it into an XmlDocument and writing its content back through an
 * XmlWriter, either indented (WellFormat, a string extension) or flat (RemoveFormat). Both omit
 * the XML declaration. On any failure, such as malformed input, they log the exception through
 * Trace.Exc and return the input unchanged, so callers always get a string back.
 */
using Norletec.Diagnostics;
using System.Xml;

namespace Norletec.Xml
{
    public static class Helper
    {
        public static string WellFormat(this string xmltext)
        {
            try
            {
                XmlDocument xmldoc = new XmlDocument();
                // With no resolver, LoadXml does not fetch external DTDs or entities referenced by
                // the text.
                xmldoc.XmlResolver = null;
                xmldoc.LoadXml(xmltext);

                System.Text.StringBuilder sb = new System.Text.StringBuilder();
                XmlWriterSettings settings = new XmlWriterSettings();
                settings.Indent = true;
                settings.NewLineHandling = NewLineHandling.Entitize;
                settings.OmitXmlDeclaration = true;

                using (XmlWriter writer = XmlWriter.Create(sb, settings))
                {
                    // WriteContentTo writes the document's children rather than the document node,
                    // and disposing the writer flushes everything into sb before ToString.
                    xmldoc.WriteContentTo(writer);
                }

                return sb.ToString();
            }
            catch (System.Exception ex)
            {
                Trace.Exc(ex);
                return xmltext;
            }
        }

        public static string RemoveFormat(string xmltext)
        {
            try
            {
                XmlDocument xmldoc = new XmlDocument();
                xmldoc.XmlResolver = null;
                // LoadXml by default drops whitespace-only text between elements, which is why the
                // unindented output comes out flat.
                xmldoc.LoadXml(xmltext);

                System.Text.StringBuilder sb = new System.Text.StringBuilder();
                XmlWriterSettings settings = new XmlWriterSettings();
                settings.Indent = false;
                settings.NewLineHandling = NewLineHandling.None;
                settings.OmitXmlDeclaration = true;

                using (XmlWriter writer = XmlWriter.Create(sb, settings))
                {
                    xmldoc.WriteContentTo(writer);
                }

                return sb.ToString();
            }
            catch (System.Exception ex)
            {
                Trace.Exc(ex);
                return xmltext;
            }
        }
    } // class
} // namespace
