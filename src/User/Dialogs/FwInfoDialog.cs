/*
 * A resizable dialog that shows release notes in a read-only multi-line text box with a single OK
 * button. Assigning HtmlContent turns the HTML into plain text through a chain of regular
 * expressions and displays it; InfoName is the window title.
 */
using System.Drawing;
using System.Net;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Norletec.Framework.Controls;
using Norletec.Framework.Dialogs;

namespace Norletec.User.Dialogs
{
    /// <summary>
    /// Shows a package's release notes. The HTML is shown as plain text, since not every
    /// platform has a browser engine for the WebBrowser control.
    /// </summary>
    public class FwInfoDialog : DialogFormBase
    {
        private readonly XTextEditBox textInfo = new XTextEditBox();

        public FwInfoDialog()
        {
            ClientSize = new Size(640, 480);
            FormBorderStyle = FormBorderStyle.Sizable;
            textInfo.Dock = DockStyle.Fill;
            textInfo.XMultiLine = true;
            textInfo.XReadOnly = true;
            XButton buttonClose = new XButton() { Text = "OK", DialogResult = DialogResult.OK, Size = new Size(100, 32) };
            FlowLayoutPanel panelButtons = new FlowLayoutPanel() { Dock = DockStyle.Bottom, Height = 44, FlowDirection = FlowDirection.RightToLeft };
            panelButtons.Controls.Add(buttonClose);
            // WinForms docks the control added last first, so the button panel claims its strip at
            // the bottom and the text box fills what is left.
            Controls.Add(textInfo);
            Controls.Add(panelButtons);
            // The one button answers both Enter and Escape, and both close the dialog with OK.
            AcceptButton = CancelButton = buttonClose;
            ActiveControl = buttonClose;
        }

        public string InfoName
        {
            get { return Text; }
            set { Text = value; }
        }

        public string HtmlContent
        {
            // Null HTML produces an empty text.
            set { textInfo.Text = HtmlToText(value); }
        }

        /// <summary>
        /// Block ends become line breaks, list items bullets; the other tags are dropped.
        /// </summary>
        private static string HtmlToText(string html)
        {
            // Head, style and script elements are removed together with their content, so their
            // text is never shown; the \1 back-reference requires the matching closing tag.
            string text = Regex.Replace(html ?? string.Empty, @"<(head|style|script)\b.*?</\1\s*>", "", RegexOptions.Singleline | RegexOptions.IgnoreCase);
            // All whitespace, including line breaks in the source, collapses to one space, so only
            // tags produce line breaks.
            text = Regex.Replace(text, @"\s+", " ");
            text = Regex.Replace(text, @"<li\b[^>]*>", "\r\n  \u2022 ", RegexOptions.IgnoreCase);
            // Closing block tags here, and opening paragraph and heading tags in the next line,
            // each become a line break: <p>A</p><p>B</p> gives CRLF A CRLF CRLF B CRLF.
            text = Regex.Replace(text, @"<(br|/p|/h\d|/div|/tr|/ul|/ol)\b[^>]*>", "\r\n", RegexOptions.IgnoreCase);
            text = Regex.Replace(text, @"<(p|h\d)\b[^>]*>", "\r\n", RegexOptions.IgnoreCase);
            // Tags are removed before entities are decoded, so an escaped &lt;b&gt; stays visible
            // as the text <b>.
            text = WebUtility.HtmlDecode(Regex.Replace(text, "<[^>]*>", ""));
            // Spaces before a break and one space after it are removed: " <li>x" first becomes "
            // CRLF  • x" and then "CRLF • x", leaving one space before the bullet.
            text = Regex.Replace(text, @"[ \t]*\r\n[ \t]?", "\r\n");
            // Three or more breaks in a row shrink to one blank line, and Trim removes breaks at
            // the start and the end.
            return Regex.Replace(text, @"(\r\n){3,}", "\r\n\r\n").Trim();
        }
    }
}
