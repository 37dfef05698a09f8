using System;
using System.ComponentModel;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace Norletec.Framework.Controls
{
    /// <summary>
    /// A rich text box for logs: appends messages at the end, keeps at most MaxLines lines and
    /// colours a message from its "[E] " / "[W] " prefix on.
    /// </summary>
    [ToolboxItem(true)]
    public class ColoredTextBox : RichTextBox
    {
        private static readonly Regex colorPrefix = new Regex(@"\[([A-Z])\] ");

        [Category("NORLETEC System properties")]
        [DefaultValue(0)]
        public int MaxLines { get; set; }

        /// <summary>
        /// Appends the message; when colored, the text from a colour prefix on is drawn in the
        /// prefix's colour (E red, W orange).
        /// </summary>
        public void AppendMessage(string message, bool colored = true)
        {
            Match match = colored ? colorPrefix.Match(message) : Match.Empty;
            if (match.Success)
            {
                AppendText(message.Substring(0, match.Index), ForeColor);
                AppendText(message.Substring(match.Index), PrefixColor(match.Groups[1].Value));
            }
            else
                AppendText(message, ForeColor);
            TrimLines();
            ScrollToCaret();
        }

        public void AppendNewLine() => AppendMessage(Environment.NewLine, false);

        public void AppendSeparatorLine() => AppendMessage(new string('-', 80) + Environment.NewLine, false);

        private Color PrefixColor(string prefix)
        {
            if (prefix == "E") return Color.Red;
            if (prefix == "W") return Color.DarkOrange;
            return ForeColor;
        }

        private void AppendText(string text, Color color)
        {
            SelectionStart = TextLength;
            SelectionLength = 0;
            SelectionColor = color;
            AppendText(text);
            SelectionColor = ForeColor;
        }

        private void TrimLines()
        {
            int over = Lines.Length - MaxLines;
            if (MaxLines <= 0 || over <= 0) return;
            bool ro = ReadOnly;
            ReadOnly = false;
            Select(0, GetFirstCharIndexFromLine(over));
            SelectedText = string.Empty;
            ReadOnly = ro;
            SelectionStart = TextLength;
        }
    }
}
