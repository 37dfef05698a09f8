/*
 * Hosts a Scintilla editor that shows plain text, XML or JSON with syntax colouring and keeps a
 * flag saying whether the current text parses in the chosen format. Every editor text change flows
 * through content_TextChanged, which recomputes XContentValid through CheckContent and then raises
 * XContentChanged, but only for a writable, focused editor. Setting XContentStyle stores the style
 * first and then calls ChangeStyle, which rebuilds the editor styles, picks the lexer and
 * revalidates. XContent writes straight into the editor, briefly lifting its read-only flag. Two
 * event-argument classes carry per-item drawing and measuring data.
 */
using System;
using ScintillaNET;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Norletec.Diagnostics;
using System.Xml;
using Newtonsoft;
using System.ComponentModel.Design;
using Newtonsoft.Json.Linq;

namespace Norletec.Framework.Controls
{
    using Style = ScintillaNET.Style;

    [ToolboxItem(true)]
    public class XContentTextbox : UserControl
    {
        /// <summary>
        /// Format used both for the editor lexer in ChangeStyle and for the parse check in
        /// CheckContent.
        /// </summary>
        public enum ContentStyle
        {
            /// <summary>
            /// Plain text, no lexer; CheckContent reports it valid for any text, including empty.
            /// </summary>
            Text,
            /// <summary>
            /// Valid only when XmlDocument.LoadXml accepts the whole text as one well-formed
            /// document.
            /// </summary>
            Xml,
            /// <summary>
            /// Valid only when JObject.Parse accepts the text, so a top-level array or bare value
            /// is reported invalid as well as malformed input.
            /// </summary>
            Json
        }

        #region Control events
        [Category("NORLETEC System events")]
        public event EventHandler XContentChanged;
        /// <summary>
        /// The check reads the editor's ReadOnly at the moment of the change, so inside the
        /// XContent setter, where read-only is lifted, a focused editor still raises the event;
        /// text set from code while focus is elsewhere raises nothing.
        /// </summary>
        public void OnXContentChanged()
        {
            if (scintilla.ReadOnly || !scintilla.Focused) return;
            XContentChanged?.Invoke(this, new EventArgs());
        }
        #endregion

        #region Components
        private System.ComponentModel.IContainer components = null;
        private ScintillaNET.Scintilla scintilla;
        #endregion

        #region Member varibles
        /// <summary>
        /// Designer default for XBackColor, matching the DefaultValue attribute and the field's
        /// start value.
        /// </summary>
        public const XColors XBackColorDefault = XColors.White;
        private XColors xBackColor = XColors.White;
        private ContentStyle xContentStyle = ContentStyle.Text;
        /// <summary>
        /// Starts true, which matches the Text style the control starts in.
        /// </summary>
        private bool xContentValid = true;
        #endregion

        #region Constructors
        public XContentTextbox()
        {
            InitializeComponent();
        }
        #endregion

        #region Events handling
        /// <summary>
        /// Validity is updated before the event is raised, so XContentChanged handlers reading
        /// XContentValid see the result for the new text.
        /// </summary>
        void content_TextChanged(object sender, System.EventArgs e)
        {
            XContentValid = CheckContent();
            OnXContentChanged();
        }
        #endregion

        #region Destructors
        /// <summary>
        /// Only the components container is disposed here; the editor is a child control and is
        /// released through the base disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Compoment designer generated code
        /// <summary>
        /// The editor fills the whole control and its TextChanged drives validation; no lexer or
        /// colours are set here, that happens only when XContentStyle is assigned.
        /// </summary>
        private void InitializeComponent()
        {
            scintilla = new ScintillaNET.Scintilla();
            SuspendLayout();
            // 
            // scintilla
            // 
            scintilla.BorderStyle = System.Windows.Forms.BorderStyle.None;
            scintilla.Dock = System.Windows.Forms.DockStyle.Fill;
            scintilla.Location = new Point(0, 0);
            scintilla.Name = "scintilla";
            scintilla.Size = new Size(897, 520);
            scintilla.TabIndex = 1;
            scintilla.TextChanged += content_TextChanged;
            // 
            // XContentTextbox
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Inherit;
            BackColor = Color.White;
            Controls.Add(scintilla);
            Name = "XContentTextbox";
            Size = new Size(897, 520);
            ResumeLayout(false);
        }
        #endregion

        #region Private functions
        /// <summary>
        /// StyleResetDefault and the Default style settings build the base look (Courier New 12,
        /// blue on white), and StyleClearAll copies it to every style so each lexer's token styles
        /// start from it before the branches below override single colours.
        /// </summary>
        private void ChangeStyle(ContentStyle style)
        {
            scintilla.StyleResetDefault();
            scintilla.Styles[Style.Default].Font = "Courier New";
            scintilla.Styles[Style.Default].Size = 12;
            scintilla.Styles[Style.Default].ForeColor = Color.Blue;
            scintilla.Styles[Style.Default].BackColor = Color.White;
            scintilla.StyleClearAll();

            // Each branch sets its lexer and then recomputes validity, since a style change can
            // turn the same text valid or invalid.
            if (style == ContentStyle.Text)
            {
                scintilla.Lexer = Lexer.Null;
                XContentValid = CheckContent();
            }
            else if (ContentStyle.Xml == style)
            {
                // Configure the XML lexer styles
                scintilla.Styles[Style.Xml.Default        ].ForeColor = Color.Blue;
                scintilla.Styles[Style.Xml.Value          ].ForeColor = Color.DarkGreen;
                scintilla.Styles[Style.Xml.Attribute      ].ForeColor = Color.Red;
                scintilla.Styles[Style.Xml.Tag            ].ForeColor = Color.Brown;
                scintilla.Styles[Style.Xml.TagEnd         ].ForeColor = Color.Brown;
                scintilla.Styles[Style.Xml.DoubleString   ].ForeColor = Color.Navy;
                scintilla.Styles[Style.Xml.SingleString   ].ForeColor = Color.Navy;
                scintilla.Styles[Style.Xml.Comment        ].ForeColor = Color.DarkGreen;
                scintilla.Lexer = Lexer.Xml;
                XContentValid = CheckContent();
            }
            else if (ContentStyle.Json == style)
            {
                scintilla.Styles[Style.Json.Default       ].ForeColor = Color.Silver;
                scintilla.Styles[Style.Json.BlockComment  ].ForeColor = Color.DarkGreen;
                scintilla.Styles[Style.Json.LineComment   ].ForeColor = Color.DarkGreen;
                scintilla.Styles[Style.Json.Number        ].ForeColor = Color.Blue;
                scintilla.Styles[Style.Json.Keyword       ].ForeColor = Color.Blue;
                scintilla.Styles[Style.Json.PropertyName  ].ForeColor = Color.Brown;
                scintilla.Styles[Style.Json.String        ].ForeColor = Color.Blue;
                // Pink background marks a string still open at the end of its line.
                scintilla.Styles[Style.Json.StringEol     ].BackColor = Color.Pink;
                scintilla.Styles[Style.Json.Operator      ].ForeColor = Color.Black;
                // Operators (braces, colons, commas) are drawn black and bold on top of the colour
                // set just above.
                scintilla.Styles[Style.Json.Operator      ].Bold = true;
                scintilla.Lexer = Lexer.Json;
                XContentValid = CheckContent();
            }
            else
                Trace.Err("The ChangeSyle function has received unexpected parameters");
        }

        /// <summary>
        /// Any exception from either parser is swallowed and reported as false. For example, with
        /// Xml style "&lt;a&gt;" makes LoadXml throw, giving false, while "&lt;a/&gt;" gives true;
        /// with Json style "{\"a\":1}" gives true and "   " returns false before parsing.
        /// </summary>
        private bool CheckContent()
        {
            try
            {
                if (XContentStyle == ContentStyle.Text)
                {
                    return true;
                }
                else if (ContentStyle.Xml == XContentStyle)
                {
                    string content = scintilla.Text;
                    if (string.IsNullOrWhiteSpace(content)) return false;

                    var doc = new XmlDocument();
                    doc.LoadXml(content);
                    return true;
                }
                else if (ContentStyle.Json == XContentStyle)
                {
                    string content = scintilla.Text;
                    if (string.IsNullOrWhiteSpace(content)) return false;

                    var json = JObject.Parse(content);
                    return true;
                }
                else
                    Trace.Err("The ChangeSyle function has received unexpected parameters");

                // Reached only for a style value outside the three enum members.
                return false;
            }
            catch { return false; }
        }
        #endregion

        #region Public Properties
        [Category("NORLETEC System properties")]
        [DefaultValue(XColors.White)]
        public XColors XBackColor
        {
            get { return xBackColor; }
            // The XColors value is converted with GetColor and pushed into the control's own
            // BackColor, then the control is repainted.
            set { xBackColor = value; base.BackColor = value.GetColor(); Refresh(); }
        }

        [Category("NORLETEC System properties")]
        [Editor("System.ComponentModel.Design.MultilineStringEditor, System.Design", typeof(System.Drawing.Design.UITypeEditor))]
        public string XContent
        {
            get
            {
                return scintilla.Text;
            }
            set
            {
                // The caller's read-only setting is saved and restored around the assignment, so
                // text set from code reaches the editor even while the user can't edit it.
                bool ro = scintilla.ReadOnly;
                scintilla.ReadOnly = false;
                scintilla.Text = value;
                scintilla.ReadOnly = ro;
            }
        }

        /// <summary>
        /// Designer reset for XContent: clears the editor text, which also goes through
        /// content_TextChanged.
        /// </summary>
        public void ResetXContent() => XContent = string.Empty;

        /// <summary>
        /// Lets the designer write XContent only when there is text, so an empty editor adds
        /// nothing to the serialized form.
        /// </summary>
        public bool ShouldSerializeXContent() => !string.IsNullOrEmpty(XContent);

        /// <summary>
        /// Single source for the default style, shared by the reset and the serialization check
        /// below.
        /// </summary>
        private static ContentStyle ResetXContentStyleValue() => ContentStyle.Text;

        /// <summary>
        /// Going through the XContentStyle setter reapplies styles, lexer and validation, not just
        /// the field.
        /// </summary>
        public void ResetXContentStyle() => XContentStyle = ResetXContentStyleValue();

        /// <summary>
        /// True when the current style differs from Text.
        /// </summary>
        public bool ShouldSerializeXStyle() => !(XContentStyle.Equals(ResetXContentStyleValue()));

        [Category("NORLETEC System properties")]
        public ContentStyle XContentStyle
        {
            get { return xContentStyle; }
            // The field must be assigned before ChangeStyle, because CheckContent reads
            // XContentStyle to pick the parser.
            set { xContentStyle = value; ChangeStyle(value); }
        }

        [Category("NORLETEC System properties")]
        public bool XContentValid
        {
            get => xContentValid;
            // Only the control sets this, from CheckContent, on every text change and style
            // change.
            private set => xContentValid = value;
        }

        /// <summary>
        /// Passes straight through to the editor; the same flag also suppresses XContentChanged in
        /// OnXContentChanged.
        /// </summary>
        public bool ReadOnly
        {
            get => scintilla.ReadOnly;
            set => scintilla.ReadOnly = value;
        }
        #endregion

        #region Designer HIDE properties
        /// <summary>
        /// The inherited appearance and accessibility properties are hidden from the property grid
        /// and never serialized, so only the Norletec properties show up in the designer.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public new string AccessibleDescription
        {
            get
            {
                return base.AccessibleDescription;
            }
            set
            {
                base.AccessibleDescription = value;
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public new string AccessibleName
        {
            get
            {
                return base.AccessibleName;
            }
            set
            {
                base.AccessibleName = value;
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public new AccessibleRole AccessibleRole
        {
            get
            {
                return base.AccessibleRole;
            }
            set
            {
                base.AccessibleRole = value;
            }
        }

        /// <summary>
        /// Hidden because XBackColor is the property meant for the background; its setter writes
        /// through to this base value.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public new Color BackColor
        {
            get
            {
                return base.BackColor;
            }
            set
            {
                base.BackColor = value;
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public override System.Windows.Forms.ImageLayout BackgroundImageLayout
        {
            get
            {
                return base.BackgroundImageLayout;
            }
            set
            {
                base.BackgroundImageLayout = value;
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public override Image BackgroundImage
        {
            get
            {
                return base.BackgroundImage;
            }
            set
            {
                base.BackgroundImage = value;
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public new System.Windows.Forms.BorderStyle BorderStyle
        {
            get
            {
                return base.BorderStyle;
            }
            set
            {
                base.BorderStyle = value;
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public new Cursor Cursor
        {
            get
            {
                return base.Cursor;
            }
            set
            {
                base.Cursor = value;
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public override Font Font
        {
            get
            {
                return base.Font;
            }
            set
            {
                base.Font = value;
                // Repaints the control after the base font changes.
                Refresh();
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public override Color ForeColor
        {
            get
            {
                return base.ForeColor;
            }
            set
            {
                base.ForeColor = value;
                // Repaints the control after the base foreground colour changes.
                Refresh();
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public new RightToLeft RightToLeft
        {
            get
            {
                return base.RightToLeft;
            }
            set
            {
                base.RightToLeft = value;
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public new bool UseWaitCursor
        {
            get
            {
                return base.UseWaitCursor;
            }
            set
            {
                base.UseWaitCursor = value;
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public new ImeMode ImeMode
        {
            get
            {
                return base.ImeMode;
            }
            set
            {
                base.ImeMode = value;
            }
        }
        #endregion
    }

    /// <summary>
    /// Read-only snapshot of what a handler needs to paint one item: its position and object,
    /// whether it is selected, the surface and rectangle to draw in, and the colours and font to
    /// use.
    /// </summary>
    public class DrawItemContentEventArgs : EventArgs
    {
        public DrawItemContentEventArgs(int index, object item, bool item_selected,
            Graphics graphics, Rectangle drawingrectangle, Color forecolor, Color backcolor, Font font)
        {
            this.index = index;
            this.item = item;
            this.item_selected = item_selected;
            this.graphics = graphics;
            this.drawingrectangle = drawingrectangle;
            this.forecolor = forecolor;
            this.backcolor = backcolor;
            this.font = font;
        }

        public int Index { get => index; }

        private readonly int index;

        public object Item { get => item; }

        private readonly object item;

        public bool ItemSelected { get => item_selected; }

        private readonly bool item_selected;

        public Graphics Graphics { get => graphics; }

        private readonly Graphics graphics;

        public Rectangle DrawingRectangle { get => drawingrectangle; }

        private readonly Rectangle drawingrectangle;

        public Color ForeColor { get => forecolor; }

        private readonly Color forecolor;

        public Color BackColor { get => backcolor; }

        private readonly Color backcolor;

        public Font Font { get => font; }

        private readonly Font font;
    }

    /// <summary>
    /// Carries one item's position, object and font to a measuring handler; Width and Height start
    /// with the values passed in and are writable so the handler can hand back the size it wants.
    /// </summary>
    public class MeasureItemContentEventArgs : EventArgs
    {
        public MeasureItemContentEventArgs(int index, object item, int width, int height, Font font)
        {
            this.index = index;
            this.item = item;
            // Assigned through the properties, which write the private width and height fields
            // declared below.
            this.Width = width;
            this.Height = height;
            this.font = font;
        }

        public int Index { get => index; }

        private readonly int index;

        public object Item { get => item; }

        private readonly object item;

        public int Width { get => width; set => width = value; }

        private int width;

        public int Height { get => height; set => height = value; }

        private int height;

        public Font Font { get => font; }

        private readonly Font font;
    }
}
