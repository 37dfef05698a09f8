using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Norletec.Diagnostics;

namespace Norletec.Framework.Controls
{
    /// <summary>
    /// A tailored combo control using a text field a dropdown button 
    /// to pop up a dropdown list
    /// </summary>
    [ToolboxItem(true)]
    public class XComboControl : System.Windows.Forms.UserControl
    {
        #region ------- Drop Down Event handling  -------
        /// <summary>
        /// Dropdown event handler to provide a content template
        /// </summary>
        [Category("NORLETEC System events")]
        public event DrawItemContentEventHandler DrawItemContent
        {
            // Subscriptions are passed straight to the list dialog, so handlers are attached to
            // mList rather than stored in this control.
            add { mList.DrawItemContent += value; }
            remove { mList.DrawItemContent -= value; }
        }

        /// <summary>
        /// Dropdown event handler to provide content measurement
        /// </summary>
        [Category("NORLETEC System events")]
        public event MeasureItemContentEventHandler MeasureItemContent
        {
            // Subscriptions are passed straight to the list dialog, like DrawItemContent.
            add { mList.MeasureItemContent += value; }
            remove { mList.MeasureItemContent -= value; }
        }



        /// <summary>
        /// Event is emitted right before the dropdown is displayed
        /// </summary>
        [Category("Behavior")]
        public event EventHandler<EventArgs> DropDown;
        private void OnDropDown(object sender, EventArgs e)
        {
            try
            {
                // Exceptions thrown by subscribers are logged and swallowed, so the list still
                // opens even when a DropDown handler fails.
                DropDown?.Invoke(sender, e);
            }
            catch (Exception exc)
            {
                Trace.Exc(exc);
            }
        }

        /// <summary>
        /// Event is emitted right after the drop down list has been closed
        /// </summary>
        [Category("Behavior")]
        public event EventHandler<EventArgs> DropDownClosed;
        private void OnDropDownClosed(object sender, EventArgs e)
        {
            try
            {
                // Handler exceptions are logged, not rethrown, so callers are never interrupted by
                // a failing subscriber.
                if (DropDownClosed != null) DropDownClosed(sender, e);
            }
            catch (Exception exc)
            {
                Trace.Exc(exc);
            }
        }

        /// <summary>
        /// Event is emitted when an item is measured
        /// </summary>
        [Category("Behavior")]
        public event EventHandler<MeasureItemEventArgs> MeasureItem;
        private void OnMeasureItem(object sender, MeasureItemEventArgs e)
        {
            try
            {
                // Handler exceptions are logged, not rethrown, so measuring continues.
                if (MeasureItem != null) MeasureItem(sender, e);
            }
            catch (Exception exc)
            {
                Trace.Exc(exc);
            }
        }



        /// <summary>
        /// Event is emitted when an item is drawn
        /// </summary>
        [Category("Behavior")]
        public event EventHandler<DrawItemEventArgs> DrawItem;
        private void OnDrawItem(object sender, DrawItemEventArgs e)
        {
            try
            {
                // Handler exceptions are logged, not rethrown, so drawing continues.
                if (DrawItem != null) DrawItem(sender, e);
            }
            catch (Exception exc)
            {
                Trace.Exc(exc);
            }
        }
        #endregion /------ Events ------

        #region ------- Reset properties to default values  -------
        /// <summary>
        /// Text shown in the edit field of the combo box
        /// </summary>
        [Category("Appearance")]
        [DefaultValue("")]
        public override string Text
        {
            // Text is the edit field's own text. Typing into an editable field does not change
            // SelectedIndex, SelectedItem or SelectedValue.
            get { return mEdit.Text; }
            set { mEdit.Text = value; }
        }



        public bool EnableEditDefault => false;
        /// <summary>
        /// Flag to indicate whether a combo box entry is editable or not
        /// </summary>
        [Category("Appearance")]
        [DefaultValue(false)]
        public bool EnableEdit
        {
            get { return !mEdit.XReadOnly; }
            set { mEdit.XReadOnly = !value; }
        }
        public const XFonts XFontDefault = XFonts.Normal;
        private XFonts mXFont = XFonts.Normal;
        /// <summary>
        /// Each component has a property XFont of type XFonts. Change XFont to change all fonts used in the component.
        /// </summary>
        [Category("NORLETEC System properties")]
        [DefaultValue(XFonts.Normal)]
        public XFonts XFont
        {
            get
            {
                return mXFont;
            }
            set
            {
                mXFont = value;
                mEdit.XFont = value;
                // A font change alters the edit box's height, so the size handler is run again to
                // re-sync the button and control heights.
                OnSizeChanged(new EventArgs());
                Refresh();
            }
        }

        public const XColors XBackColorDefault = XColors.White;
        private XColors mXBackColor = XColors.White;
        /// <summary>
        ///  Each component has a property XBackColor of type XColors. With XBackColor all internal back colors can changed at once.
        /// </summary>
        [Category("NORLETEC System properties")]
        [DefaultValue(XColors.White)]
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public XColors XBackColor
        {
            get { return mXBackColor; }
            set
            {
                mXBackColor = value;
                // Only the edit box takes the themed colour. The control's own background copies
                // the parent's, so the gaps around the field blend in. Without a parent, the theme
                // background colour is used.
                BackColor = Parent != null ? Parent.BackColor : XColors.BackColor.GetColor();
                mEdit.XBackColor = value;
                Refresh();
            }
        }

        public const XColors XForeColorDefault = XColors.ForeColor;
        private XColors mXForeColor = XColors.ForeColor;
        /// <summary>
        ///  Each component has a property XForeColor of type XColors. With XForeColor all internal fore colors can changed at once.
        /// </summary>
        [Category("NORLETEC System properties")]
        [DefaultValue(XColors.ForeColor)]
        public XColors XForeColor
        {
            get { return mXForeColor; }
            set
            {
                mXForeColor = value;
                ForeColor = mEdit.ForeColor = value.GetColor();
                Refresh();
            }
        }
        /// <summary>
        /// Zero padding lets the docked panel reach the control's edges, so the control height
        /// equals the edit height.
        /// </summary>
        protected override Padding DefaultPadding => new Padding(0, 0, 0, 0);
        #endregion
        #region ------- Hiding properties defined in the base class for this user control -------
        /// <summary>
        /// Hide inherited properties from Designer
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new string AccessibleDescription
        {
            get { return base.AccessibleDescription; }
            set { base.AccessibleDescription = value; }
        }

        /// <summary>
        /// Hide inherited properties from Designer
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new string AccessibleName
        {
            get { return base.AccessibleName; }
            set { base.AccessibleName = value; }
        }

        /// <summary>
        /// Hide inherited properties from Designer
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new System.Windows.Forms.AccessibleRole AccessibleRole
        {
            get { return base.AccessibleRole; }
            set { base.AccessibleRole = value; }
        }

        /// <summary>
        /// Hide inherited properties from Designer
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new System.Drawing.Color BackColor
        {
            get { return base.BackColor; }
            set { base.BackColor = value; }
        }

        /// <summary>
        /// Hide inherited properties from Designer
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override System.Windows.Forms.ImageLayout BackgroundImageLayout
        {
            get { return base.BackgroundImageLayout; }
            set { base.BackgroundImageLayout = value; }
        }

        /// <summary>
        /// Hide inherited properties from Designer
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override System.Drawing.Image BackgroundImage
        {
            get { return base.BackgroundImage; }
            set { base.BackgroundImage = value; }
        }

        /// <summary>
        /// Hide inherited properties from Designer
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new System.Windows.Forms.BorderStyle BorderStyle
        {
            get { return base.BorderStyle; }
            set { base.BorderStyle = value; }
        }

        /// <summary>
        /// Hide inherited properties from Designer
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new System.Windows.Forms.Cursor Cursor
        {
            get { return base.Cursor; }
            set { base.Cursor = value; }
        }

        /// <summary>
        /// Hide inherited properties from Designer
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override System.Drawing.Font Font
        {
            get { return base.Font; }
            set { base.Font = value; Refresh(); }
        }

        /// <summary>
        /// Hide inherited properties from Designer
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override System.Drawing.Color ForeColor
        {
            get { return base.ForeColor; }
            set { base.ForeColor = value; Refresh(); }
        }

        /// <summary>
        /// Hide inherited properties from Designer
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new System.Windows.Forms.RightToLeft RightToLeft
        {
            get { return base.RightToLeft; }
            set { base.RightToLeft = value; }
        }

        /// <summary>
        /// Hide inherited properties from Designer
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new bool UseWaitCursor
        {
            get { return base.UseWaitCursor; }
            set { base.UseWaitCursor = value; }
        }

        /// <summary>
        /// Hide inherited properties from Designer
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new System.Windows.Forms.ImeMode ImeMode
        {
            get { return base.ImeMode; }
            set { base.ImeMode = value; }
        }
        #endregion /------ Hide ------

        #region ------- Child controls -------
        private XImageControl mImgButton;
        private XTextEditBox mEdit;
        private TableLayoutPanel mPanel;
        /// <summary>
        /// Readonly, so the one dialog instance and its event subscriptions live as long as the
        /// control, which disposes it.
        /// </summary>
        private readonly XListDialog mList = new XListDialog();
        private System.ComponentModel.IContainer components = null;
        #endregion /------ Child controls ------
        #region ------- Data properties -------
        /// <summary>
        /// Kept here and handed to the list at each opening, so a new value applies from the next
        /// drop-down on.
        /// </summary>
        [Category("Data")]
        [DefaultValue(null)]

        public object DataSource
        {
            get => mDataSource;
            set => mDataSource = value;
        }
        private object mDataSource = null;

        /// <summary>
        /// Names the member shown in the list and copied into the text on OK.
        /// </summary>
        [Category("Data")]
        [DefaultValue(null)]
        public string DisplayMember
        {
            get => mDisplayMember;
            set => mDisplayMember = value;
        }
        private string mDisplayMember = null;


        /// <summary>
        /// Names the member that SelectedValue reads and matches against.
        /// </summary>
        [Category("Data")]
        [DefaultValue(null)]
        public string ValueMember
        {
            get => mValueMember;
            set => mValueMember = value;
        }
        private string mValueMember = null;
        #endregion

        #region ------- Constructor -------
        /// <summary>
        /// Default constructor
        /// </summary>
        public XComboControl()
        {
            // Child controls must exist before the theme setters below run, because each of those
            // setters writes to mEdit.
            InitializeComponent();
            DoubleBuffered = true;
            Padding = DefaultPadding;
            XFont = XFonts.Normal;
            XForeColor = XColors.ForeColor;
            // At construction Parent is null, so the control's own background falls back to the
            // theme background colour.
            XBackColor = XColors.White;
            Enabled = true;
            // EnableEdit inverts the edit box's read-only flag, so the default of false makes the
            // field read-only.
            EnableEdit = EnableEditDefault;
        }
        #endregion /------ Constructor ------
        #region ------- Resize event handling and draw -------

        /// <inheritdoc />
        protected override void OnSizeChanged(EventArgs e)
        {
            // Failures during resizing are logged and swallowed, so a layout error does not break
            // the host form.
            try
            {
                base.OnSizeChanged(e);
                // The button and the whole control are forced to the edit box's height. Any height
                // set in the designer or by layout is overridden on every size change.
                mImgButton.Height = mEdit.Height;
                Height = mEdit.Height;
                Refresh();
            }
            catch (Exception exc)
            {
                Trace.Exc(exc);
            }
        }

        /// <inheritdoc />
        protected override void OnResize(EventArgs eventargs)
        {
            try
            {
                base.OnResize(eventargs);
                Refresh();
            }
            catch (Exception exc)
            {
                Trace.Exc(exc);
            }
        }

        /// <summary>
        /// Handler gets called when the enabled state changes
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnEnabledChanged(object sender, EventArgs e)
        {
            try
            {
                // Without a parent nothing is recoloured. An Enabled change made before the
                // control is placed on a form has no visual effect.
                if (Parent == null) return;

                if (Enabled)
                {
                    // Re-enabling always resets the colour to White, replacing any other
                    // XBackColor set earlier.
                    XBackColor = XColors.White;
                }
                else
                {
                    // When disabled, the control and the field take the parent's background so
                    // they look inactive. mXBackColor keeps its old value.
                    BackColor = Parent.BackColor;
                    mEdit.BackColor = Parent.BackColor;
                }
            }
            catch (Exception exc)
            {
                Trace.Exc(exc);
            }

        }
        #endregion

        private void OnDropDownClick(object sender, EventArgs e)
        {
            // should activate the selection list
            OnDropDown();
        }

        private void OnDropDown()
        {
            try
            {
                // DropDown is raised before the data settings are copied to the list. A handler
                // can therefore still change DataSource, DisplayMember or ValueMember, and the
                // change takes effect on this opening.
                OnDropDown(this, new EventArgs());
                // The same dialog instance is reused for every opening, so its selection carries
                // over from one opening to the next.
                XListDialog ld = mList;
                // The data settings reach the list only here. Until the first opening,
                // SelectedIndex, SelectedItem and SelectedValue act on a list that has no data
                // source from this control.
                ld.DataSource = DataSource;
                ld.DisplayMember = DisplayMember;
                ld.ValueMember = ValueMember;
                // Bounds is in the parent's coordinates, so it is converted through Parent to
                // screen space. Parent must be set before the list opens; otherwise the exception
                // is logged and no list appears.
                Rectangle r = Parent.RectangleToScreen(Bounds);
                // The list matches the control's width and is six font lines tall. For example, a
                // Font.Height of 15 gives a list 90 pixels high.
                ld.Size = new Size(r.Width, 6 * this.Font.Height);
                // The list sits 3 pixels below the control's bottom edge. Manual start position is
                // required, or the form ignores this Location.
                ld.Location = new Point(r.Left, r.Bottom + 3);
                ld.StartPosition = FormStartPosition.Manual;
                ld.XFont = mEdit.XFont;
                ld.XForeColor = XForeColor;

                // The list is modal. The text changes only on OK; a cancel or close leaves the
                // current text as it was.
                DialogResult dr = ld.ShowDialog();
                if (DialogResult.OK == dr)
                {
                    mEdit.Text = ld.SelectedDisplay;
                }
                OnDropDownClosed(this, new EventArgs());
                // Focus is pulled back to the combo after the modal list closes, so keyboard input
                // continues here.
                this.BringToFront();
                this.Focus();
            }
            catch (Exception exc)
            {
                Trace.Exc(exc);
            }
        }

        #region ------- Public properties copied from child controls -------
        /// <summary>
        /// Set and get the actually selected index
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int SelectedIndex
        {
            get { return mList.SelectedIndex; }
            set { mList.SelectedIndex = value; }
        }

        /// <summary>
        /// Set and get the actual selected data object
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public object SelectedItem
        {
            get { return mList.SelectedItem; }
            set { mList.SelectedItem = value; }
        }

        /// <summary>
        /// Get the value of the element(s) selected in the data source. 
        /// Set the value to select elements in the data source with a matching value.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public object SelectedValue
        {
            get { return mList.SelectedValue; }
            set { mList.SelectedValue = value; }
        }

        /// <summary>
        /// For read purposes only. It returns the actual display member selection
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string SelectedDisplay
        {
            // This reads the list's current selection and can differ from Text when the field is
            // editable or after a cancelled drop-down.
            get { return mList.SelectedDisplay; }
        }
        #endregion

        #region ------- Component Designer generated code -------
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
						{
							if (components != null)
							{
								components.Dispose();
							}
							mList.Dispose();
						}
						base.Dispose( disposing );
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
						this.mPanel	= new System.Windows.Forms.TableLayoutPanel();
						this.mEdit	= new XTextEditBox();
						this.mImgButton	= new XImageControl();
						this.mPanel.SuspendLayout();
						this.SuspendLayout();
						// 
						// mPanel
						// 
						this.mPanel.AutoSize	= true;
						this.mPanel.AutoSizeMode	= System.Windows.Forms.AutoSizeMode.GrowAndShrink;
						this.mPanel.ColumnCount	= 2;
						this.mPanel.ColumnStyles.Add( new System.Windows.Forms.ColumnStyle( System.Windows.Forms.SizeType.Percent , 50F ) );
						this.mPanel.ColumnStyles.Add( new System.Windows.Forms.ColumnStyle() );
						this.mPanel.Controls.Add( this.mEdit , 0 , 0 );
						this.mPanel.Controls.Add( this.mImgButton , 1 , 0 );
						this.mPanel.Dock	= System.Windows.Forms.DockStyle.Top;
						this.mPanel.Location	= new System.Drawing.Point( 0 , 0 );
						this.mPanel.Margin	= new System.Windows.Forms.Padding( 0 );
						this.mPanel.Name	= "mPanel";
						this.mPanel.RowCount	= 1;
						this.mPanel.RowStyles.Add( new System.Windows.Forms.RowStyle() );
						this.mPanel.Size	= new System.Drawing.Size( 682 , 88 );
						this.mPanel.TabIndex	= 2;
						// 
						// mEdit
						// 
						this.mEdit.AutoSize	= true;
						this.mEdit.AutoSizeMode	= System.Windows.Forms.AutoSizeMode.GrowAndShrink;
						this.mEdit.Dock	= System.Windows.Forms.DockStyle.Top;
						this.mEdit.Location	= new System.Drawing.Point( 0 , 0 );
						this.mEdit.Margin	= new System.Windows.Forms.Padding( 0 );
						this.mEdit.Name	= "mEdit";
						this.mEdit.Padding	= new System.Windows.Forms.Padding( 8 , 3 , 2 , 3 );
						this.mEdit.Size	= new System.Drawing.Size( 646 , 24 );
						this.mEdit.TabIndex	= 1;
						this.mEdit.XFrameStyle	= Norletec.Framework.Controls.XFrameStyles.All;
						this.mEdit.XMultiLine	= false;
						// 
						// mImgButton
						// 
						this.mImgButton.Dock	= System.Windows.Forms.DockStyle.Fill;
						this.mImgButton.Location	= new System.Drawing.Point( 650 , 0 );
						this.mImgButton.Margin	= new System.Windows.Forms.Padding( 4 , 0 , 0 , 0 );
						this.mImgButton.MinimumSize	= new System.Drawing.Size( 32 , 0 );
						this.mImgButton.Name	= "mImgButton";
						this.mImgButton.Padding	= new System.Windows.Forms.Padding( 0 );
						this.mImgButton.Size	= new System.Drawing.Size( 32 , 88 );
						this.mImgButton.TabIndex	= 0;
						this.mImgButton.TabStop	= false;
						this.mImgButton.XImage	= Norletec.Framework.XImages.ButtonDown32;
						this.mImgButton.XUseAsButton	= true;
						this.mImgButton.Click	+= new System.EventHandler( this.OnDropDownClick );
						// 
						// XComboControl
						// 
						this.AutoScaleMode	= System.Windows.Forms.AutoScaleMode.Inherit;
						this.Controls.Add( this.mPanel );
						this.Name	= "XComboControl";
						this.Size	= new System.Drawing.Size( 682 , 380 );
						this.EnabledChanged	+= new System.EventHandler( this.OnEnabledChanged );
						this.mPanel.ResumeLayout( false );
						this.mPanel.PerformLayout();
						this.ResumeLayout( false );
						this.PerformLayout();

        }

        #endregion
    }
}
