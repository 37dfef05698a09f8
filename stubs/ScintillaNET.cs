// Stand-in for ScintillaNET, the Windows-only native Scintilla editor that no registry serves for
// Mono. It keeps just what XContentTextbox calls: a text box that really edits text, its style
// table and its lexer choice. The default style's font and colours are applied to the text; the
// lexer styles are kept but, with no native lexer here, not drawn.
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace ScintillaNET
{
    public enum Lexer
    {
        Null,
        Xml,
        Json
    }

    /// <summary>
    /// One entry of the style table, and the ids of the styles.
    /// </summary>
    public class Style
    {
        public const int Default = 32;

        public static class Xml
        {
            public const int Default = 0, Tag = 1, TagEnd = 2, Attribute = 3, DoubleString = 6, SingleString = 7, Comment = 9, Value = 19;
        }

        public static class Json
        {
            public const int Default = 0, Number = 1, String = 2, StringEol = 3, PropertyName = 4, Operator = 8, LineComment = 6, BlockComment = 7, Keyword = 11;
        }

        public string Font { get; set; } = FontFamily.GenericMonospace.Name;
        public int Size { get; set; } = 10;
        public bool Bold { get; set; }
        public Color ForeColor { get; set; } = Color.Black;
        public Color BackColor { get; set; } = Color.White;

        internal Style Copy() => (Style)MemberwiseClone();
    }

    public class StyleCollection
    {
        private readonly Dictionary<int, Style> styles = new Dictionary<int, Style>();

        public Style this[int index]
        {
            get
            {
                if (!styles.TryGetValue(index, out Style style)) styles[index] = style = new Style();
                return style;
            }
        }

        internal void Reset(int index) => styles[index] = new Style();

        internal void CopyToAll(int index)
        {
            Style from = this[index];
            foreach (int key in new List<int>(styles.Keys)) styles[key] = from.Copy();
        }
    }

    /// <summary>
    /// The editor: a multi-line text box with Scintilla's style table.
    /// </summary>
    public class Scintilla : TextBox
    {
        public Scintilla()
        {
            Multiline = true;
            AcceptsTab = true;
            WordWrap = false;
            ScrollBars = ScrollBars.Both;
        }

        public StyleCollection Styles { get; } = new StyleCollection();

        public Lexer Lexer { get; set; }

        public void StyleResetDefault() => Styles.Reset(Style.Default);

        /// <summary>
        /// Every style takes the default style, which the text then shows.
        /// </summary>
        public void StyleClearAll()
        {
            Styles.CopyToAll(Style.Default);
            Style style = Styles[Style.Default];
            Font = new Font(style.Font, style.Size, style.Bold ? FontStyle.Bold : FontStyle.Regular);
            ForeColor = style.ForeColor;
            BackColor = style.BackColor;
        }
    }
}
