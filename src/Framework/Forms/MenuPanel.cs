/*
 * A side panel that shows two lists of clickable entries: up to five command entries from the main
 * form and up to ten entries from the main form's active page. Whenever the panel becomes visible
 * outside design mode, it asks each source to fill a fresh collection. It then maps item i onto
 * button i and hides every button left without an item. A click casts the button's Tag back to its
 * item and raises that item's Click event. Failures while refreshing or clicking are logged
 * through Trace.Exc and are never rethrown.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using Trace = Norletec.Diagnostics.Trace;

namespace Norletec.Framework.Forms
{
    /// <summary>
    /// Represents one side menu panel.
    /// </summary>
    [ToolboxItem(false)]
    public class MenuPanel : UserControl
    {
        #region Private Fields

        /// <summary>
        /// Ordered top to bottom on screen: index 0 is btnCommandBtn5 in table row 11, so the first
        /// command item always lands on the topmost command button.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly Button[] commandButtons;

        /// <summary>
        /// Ordered top to bottom: index 0 is btnPageBtn10 in row 0, and index 9 is btnPageBtn1 in
        /// row 9.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly Button[] pageButtons;

        /// <summary>
        /// Has to be assigned through the internal MainForm setter before the panel is shown;
        /// otherwise the refresh throws and is only traced.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private MainForm mainForm;

        private IContainer components = null;

        private Button btnPageBtn1;
        private Button btnPageBtn2;
        private Button btnPageBtn3;
        private Button btnPageBtn4;
        private Button btnPageBtn5;
        private Button btnPageBtn6;
        private Button btnPageBtn7;
        private Button btnPageBtn8;
        private Button btnPageBtn9;
        private Button btnPageBtn10;
        private Button btnCommandBtn1;
        private Button btnCommandBtn2;
        private Button btnCommandBtn3;
        private Button btnCommandBtn4;
        private Button btnCommandBtn5;
        /// <summary>
        /// Has 17 rows: rows 0–9 hold page buttons, and row 10 is a 100% filler that pushes the
        /// command buttons in rows 11–15 to the bottom. Row 16 is a fixed 10-pixel bottom gap.
        /// </summary>
        private TableLayoutPanel tableLayoutPanel;

        #endregion Private Fields

        #region Private Methods

        /// <summary>
        /// Initializes the menus.
        /// </summary>
        internal void InitializeMenus()
        {
            try
            {
                // VisibleChanged also fires on hide, and that case is skipped, so buttons keep
                // their last state until the panel is shown again.
                if (!Visible)
                {
                    return;
                }

                var menu = new Collection<MenuPanelItem>();
                // Extra items beyond the five buttons are ignored. For example, three items show
                // buttons 0–2, while buttons 3 and 4 get empty text, a null Tag and are hidden.
                MainForm.OnMenuInitialize(menu);

                for (var i = 0; i < commandButtons.Length; i++)
                {
                    var button = commandButtons[i];
                    var item = i < menu.Count ? menu[i] : null;

                    button.Text = item == null ? string.Empty : item.Text;
                    // The Tag is the link MenuButtonClick uses to find the item, so it has to be
                    // set together with the text.
                    button.Tag = item;
                    button.Visible = item != null;
                }

                // Without an active page the page menu stays empty, so all ten page buttons are
                // hidden and no earlier page's items stay clickable.
                var pageMenu = new Collection<MenuPanelItem>();
                MainForm.ActivePage?.OnMenuInitialize(pageMenu);

                for (var i = 0; i < pageButtons.Length; i++)
                {
                    var button = pageButtons[i];
                    var item = i < pageMenu.Count ? pageMenu[i] : null;

                    button.Text = item == null ? string.Empty : item.Text;
                    button.Tag = item;
                    button.Visible = item != null;
                }
            }
            catch (Exception ex)
            {
                // An exception here stops the loop, so buttons before the failing one are updated
                // and those after it keep their previous contents.
                Trace.Exc(ex);
            }
        }

        #endregion Private Methods

        #region Public Properties

        /// <summary>
        /// Gets or sets the background color for the control.
        /// This property is not relevant to this class.
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public override Color BackColor => Style.Header.BackColor;

        /// <summary>
        /// Gets or sets the foreground color of the control.
        /// This property is not relevant to this class.
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public override Color ForeColor => Style.Header.ForeColor;
        #endregion Public Properties

        #region Internal Properties

        /// <summary>
        /// The same array with the same top-to-bottom order, exposed for callers in this assembly.
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        internal Button[] CommandButtons => commandButtons;

        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        internal Button[] PageButtons => pageButtons;

        #endregion Internal Properties

        #region Public Properties

        /// <summary>
        /// Gets the <see cref="MainForm"/> instance in which this MenuPanel is contained.
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public MainForm MainForm
        {
            get { return mainForm; }
            internal set { mainForm = value; }
        }

        #endregion Public Properties

        #region Public Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="MenuPanel"/> class.
        /// </summary>
        public MenuPanel()
        {
            InitializeComponent();

            // Enable double buffering to reduce control flicker
            DoubleBuffered = true;
            // Save the list of command buttons
            commandButtons = new[] { btnCommandBtn5, btnCommandBtn4, btnCommandBtn3, btnCommandBtn2, btnCommandBtn1 };
            // Save the list of page buttons
            pageButtons = new[]
                { btnPageBtn10, btnPageBtn9, btnPageBtn8, btnPageBtn7, btnPageBtn6, btnPageBtn5, btnPageBtn4, btnPageBtn3, btnPageBtn2, btnPageBtn1 };
        }

        #endregion Public Constructors

        #region Protected Methods

        /// <summary>
        /// Called when the visibility of the control changes.
        /// </summary>
        /// <param name="sender">The sender object.</param>
        /// <param name="e">A <see cref="EventArgs"/> that contains the event data.</param>
        private void InitializeMenus(object sender, EventArgs e)
        {
            // Do nothing in design mode
            if (DesignMode)
            {
                // In the designer no MainForm is attached, so the refresh is skipped.
                return;
            }

            InitializeMenus();
        }

        /// <summary>
        /// Called when the user clicks one of the command/page buttons.
        /// </summary>
        /// <param name="sender">The sender object.</param>
        /// <param name="e">A <see cref="EventArgs"/> that contains the event data.</param>
        private void MenuButtonClick(object sender, EventArgs e)
        {
            try
            {
                // Relies on the Tag set by InitializeMenus; a button that has never been refreshed
                // has a null Tag, and the resulting exception is only traced.
                var item = (MenuPanelItem)((Button)sender).Tag;
                item.OnClick();
            }
            // We do not want problems triggered by this method
            catch (Exception ex)
            {
                Trace.Exc(ex);
            }
        }

        /// <summary>
        /// Releases the unmanaged resources used by the <see cref="Component"/> and optionally releases the managed
        /// resources.
        /// </summary>
        /// <param name="disposing"><c>true</c> to release both managed and unmanaged resources; <c>false</c> to
        /// release only unmanaged resources.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion Protected Methods

        #region Private Methods

        /// <summary>
        /// Lays out every button in the table and wires all fifteen Click handlers to
        /// MenuButtonClick. VisibleChanged is hooked last, which is the only trigger for the menu
        /// refresh.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnPageBtn1 = new System.Windows.Forms.Button();
            this.btnPageBtn2 = new System.Windows.Forms.Button();
            this.btnPageBtn3 = new System.Windows.Forms.Button();
            this.btnPageBtn4 = new System.Windows.Forms.Button();
            this.btnPageBtn5 = new System.Windows.Forms.Button();
            this.btnPageBtn6 = new System.Windows.Forms.Button();
            this.btnPageBtn7 = new System.Windows.Forms.Button();
            this.btnPageBtn8 = new System.Windows.Forms.Button();
            this.btnPageBtn9 = new System.Windows.Forms.Button();
            this.btnPageBtn10 = new System.Windows.Forms.Button();
            this.btnCommandBtn1 = new System.Windows.Forms.Button();
            this.btnCommandBtn2 = new System.Windows.Forms.Button();
            this.btnCommandBtn3 = new System.Windows.Forms.Button();
            this.btnCommandBtn4 = new System.Windows.Forms.Button();
            this.btnCommandBtn5 = new System.Windows.Forms.Button();
            this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            this.btnPageBtn1.AutoSize = true;
            this.btnPageBtn1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnPageBtn1.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnPageBtn1.FlatAppearance.BorderSize = 0;
            this.btnPageBtn1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPageBtn1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPageBtn1.Location = new System.Drawing.Point(0, 243);
            this.btnPageBtn1.Margin = new System.Windows.Forms.Padding(0);
            this.btnPageBtn1.Name = "btnPageBtn1";
            this.btnPageBtn1.Size = new System.Drawing.Size(200, 27);
            this.btnPageBtn1.TabIndex = 10;
            this.btnPageBtn1.Text = "button10";
            this.btnPageBtn1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnPageBtn1.UseVisualStyleBackColor = true;
            this.btnPageBtn1.Click += new System.EventHandler(this.MenuButtonClick);
            // 
            // btnPageBtn2
            // 
            this.btnPageBtn2.AutoSize = true;
            this.btnPageBtn2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnPageBtn2.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnPageBtn2.FlatAppearance.BorderSize = 0;
            this.btnPageBtn2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPageBtn2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPageBtn2.Location = new System.Drawing.Point(0, 216);
            this.btnPageBtn2.Margin = new System.Windows.Forms.Padding(0);
            this.btnPageBtn2.Name = "btnPageBtn2";
            this.btnPageBtn2.Size = new System.Drawing.Size(200, 27);
            this.btnPageBtn2.TabIndex = 9;
            this.btnPageBtn2.Text = "button9";
            this.btnPageBtn2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnPageBtn2.UseVisualStyleBackColor = true;
            this.btnPageBtn2.Click += new System.EventHandler(this.MenuButtonClick);
            // 
            // btnPageBtn3
            // 
            this.btnPageBtn3.AutoSize = true;
            this.btnPageBtn3.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnPageBtn3.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnPageBtn3.FlatAppearance.BorderSize = 0;
            this.btnPageBtn3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPageBtn3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPageBtn3.Location = new System.Drawing.Point(0, 189);
            this.btnPageBtn3.Margin = new System.Windows.Forms.Padding(0);
            this.btnPageBtn3.Name = "btnPageBtn3";
            this.btnPageBtn3.Size = new System.Drawing.Size(200, 27);
            this.btnPageBtn3.TabIndex = 8;
            this.btnPageBtn3.Text = "button8";
            this.btnPageBtn3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnPageBtn3.UseVisualStyleBackColor = true;
            this.btnPageBtn3.Click += new System.EventHandler(this.MenuButtonClick);
            // 
            // btnPageBtn4
            // 
            this.btnPageBtn4.AutoSize = true;
            this.btnPageBtn4.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnPageBtn4.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnPageBtn4.FlatAppearance.BorderSize = 0;
            this.btnPageBtn4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPageBtn4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPageBtn4.Location = new System.Drawing.Point(0, 162);
            this.btnPageBtn4.Margin = new System.Windows.Forms.Padding(0);
            this.btnPageBtn4.Name = "btnPageBtn4";
            this.btnPageBtn4.Size = new System.Drawing.Size(200, 27);
            this.btnPageBtn4.TabIndex = 7;
            this.btnPageBtn4.Text = "button7";
            this.btnPageBtn4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnPageBtn4.UseVisualStyleBackColor = true;
            this.btnPageBtn4.Click += new System.EventHandler(this.MenuButtonClick);
            // 
            // btnPageBtn5
            // 
            this.btnPageBtn5.AutoSize = true;
            this.btnPageBtn5.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnPageBtn5.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnPageBtn5.FlatAppearance.BorderSize = 0;
            this.btnPageBtn5.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPageBtn5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPageBtn5.Location = new System.Drawing.Point(0, 135);
            this.btnPageBtn5.Margin = new System.Windows.Forms.Padding(0);
            this.btnPageBtn5.Name = "btnPageBtn5";
            this.btnPageBtn5.Size = new System.Drawing.Size(200, 27);
            this.btnPageBtn5.TabIndex = 6;
            this.btnPageBtn5.Text = "button6";
            this.btnPageBtn5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnPageBtn5.UseVisualStyleBackColor = true;
            this.btnPageBtn5.Click += new System.EventHandler(this.MenuButtonClick);
            // 
            // btnPageBtn6
            // 
            this.btnPageBtn6.AutoSize = true;
            this.btnPageBtn6.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnPageBtn6.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnPageBtn6.FlatAppearance.BorderSize = 0;
            this.btnPageBtn6.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPageBtn6.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPageBtn6.Location = new System.Drawing.Point(0, 108);
            this.btnPageBtn6.Margin = new System.Windows.Forms.Padding(0);
            this.btnPageBtn6.Name = "btnPageBtn6";
            this.btnPageBtn6.Size = new System.Drawing.Size(200, 27);
            this.btnPageBtn6.TabIndex = 5;
            this.btnPageBtn6.Text = "button5";
            this.btnPageBtn6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnPageBtn6.UseVisualStyleBackColor = true;
            this.btnPageBtn6.Click += new System.EventHandler(this.MenuButtonClick);
            // 
            // btnPageBtn7
            // 
            this.btnPageBtn7.AutoSize = true;
            this.btnPageBtn7.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnPageBtn7.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnPageBtn7.FlatAppearance.BorderSize = 0;
            this.btnPageBtn7.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPageBtn7.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPageBtn7.Location = new System.Drawing.Point(0, 81);
            this.btnPageBtn7.Margin = new System.Windows.Forms.Padding(0);
            this.btnPageBtn7.Name = "btnPageBtn7";
            this.btnPageBtn7.Size = new System.Drawing.Size(200, 27);
            this.btnPageBtn7.TabIndex = 4;
            this.btnPageBtn7.Text = "button4";
            this.btnPageBtn7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnPageBtn7.UseVisualStyleBackColor = true;
            this.btnPageBtn7.Click += new System.EventHandler(this.MenuButtonClick);
            // 
            // btnPageBtn8
            // 
            this.btnPageBtn8.AutoSize = true;
            this.btnPageBtn8.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnPageBtn8.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnPageBtn8.FlatAppearance.BorderSize = 0;
            this.btnPageBtn8.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPageBtn8.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPageBtn8.Location = new System.Drawing.Point(0, 54);
            this.btnPageBtn8.Margin = new System.Windows.Forms.Padding(0);
            this.btnPageBtn8.Name = "btnPageBtn8";
            this.btnPageBtn8.Size = new System.Drawing.Size(200, 27);
            this.btnPageBtn8.TabIndex = 3;
            this.btnPageBtn8.Text = "button3";
            this.btnPageBtn8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnPageBtn8.UseVisualStyleBackColor = true;
            this.btnPageBtn8.Click += new System.EventHandler(this.MenuButtonClick);
            // 
            // btnPageBtn9
            // 
            this.btnPageBtn9.AutoSize = true;
            this.btnPageBtn9.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnPageBtn9.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnPageBtn9.FlatAppearance.BorderSize = 0;
            this.btnPageBtn9.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPageBtn9.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPageBtn9.Location = new System.Drawing.Point(0, 27);
            this.btnPageBtn9.Margin = new System.Windows.Forms.Padding(0);
            this.btnPageBtn9.Name = "btnPageBtn9";
            this.btnPageBtn9.Size = new System.Drawing.Size(200, 27);
            this.btnPageBtn9.TabIndex = 2;
            this.btnPageBtn9.Text = "button2";
            this.btnPageBtn9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnPageBtn9.UseVisualStyleBackColor = true;
            this.btnPageBtn9.Click += new System.EventHandler(this.MenuButtonClick);
            // 
            // btnPageBtn10
            // 
            this.btnPageBtn10.AutoSize = true;
            this.btnPageBtn10.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnPageBtn10.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnPageBtn10.FlatAppearance.BorderSize = 0;
            this.btnPageBtn10.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPageBtn10.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPageBtn10.Location = new System.Drawing.Point(0, 0);
            this.btnPageBtn10.Margin = new System.Windows.Forms.Padding(0);
            this.btnPageBtn10.Name = "btnPageBtn10";
            this.btnPageBtn10.Size = new System.Drawing.Size(200, 27);
            this.btnPageBtn10.TabIndex = 1;
            this.btnPageBtn10.Text = "button1";
            this.btnPageBtn10.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnPageBtn10.UseVisualStyleBackColor = true;
            this.btnPageBtn10.Click += new System.EventHandler(this.MenuButtonClick);
            // 
            // btnCommandBtn1
            // 
            this.btnCommandBtn1.AutoSize = true;
            this.btnCommandBtn1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnCommandBtn1.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnCommandBtn1.FlatAppearance.BorderSize = 0;
            this.btnCommandBtn1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCommandBtn1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCommandBtn1.Location = new System.Drawing.Point(0, 553);
            this.btnCommandBtn1.Margin = new System.Windows.Forms.Padding(0);
            this.btnCommandBtn1.Name = "btnCommandBtn1";
            this.btnCommandBtn1.Size = new System.Drawing.Size(200, 27);
            this.btnCommandBtn1.TabIndex = 4;
            this.btnCommandBtn1.Text = "button5";
            this.btnCommandBtn1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCommandBtn1.UseVisualStyleBackColor = true;
            this.btnCommandBtn1.Click += new System.EventHandler(this.MenuButtonClick);
            // 
            // btnCommandBtn2
            // 
            this.btnCommandBtn2.AutoSize = true;
            this.btnCommandBtn2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnCommandBtn2.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnCommandBtn2.FlatAppearance.BorderSize = 0;
            this.btnCommandBtn2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCommandBtn2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCommandBtn2.Location = new System.Drawing.Point(0, 526);
            this.btnCommandBtn2.Margin = new System.Windows.Forms.Padding(0);
            this.btnCommandBtn2.Name = "btnCommandBtn2";
            this.btnCommandBtn2.Size = new System.Drawing.Size(200, 27);
            this.btnCommandBtn2.TabIndex = 3;
            this.btnCommandBtn2.Text = "button4";
            this.btnCommandBtn2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCommandBtn2.UseVisualStyleBackColor = true;
            this.btnCommandBtn2.Click += new System.EventHandler(this.MenuButtonClick);
            // 
            // btnCommandBtn3
            // 
            this.btnCommandBtn3.AutoSize = true;
            this.btnCommandBtn3.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnCommandBtn3.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnCommandBtn3.FlatAppearance.BorderSize = 0;
            this.btnCommandBtn3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCommandBtn3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCommandBtn3.Location = new System.Drawing.Point(0, 499);
            this.btnCommandBtn3.Margin = new System.Windows.Forms.Padding(0);
            this.btnCommandBtn3.Name = "btnCommandBtn3";
            this.btnCommandBtn3.Size = new System.Drawing.Size(200, 27);
            this.btnCommandBtn3.TabIndex = 2;
            this.btnCommandBtn3.Text = "button3";
            this.btnCommandBtn3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCommandBtn3.UseVisualStyleBackColor = true;
            this.btnCommandBtn3.Click += new System.EventHandler(this.MenuButtonClick);
            // 
            // btnCommandBtn4
            // 
            this.btnCommandBtn4.AutoSize = true;
            this.btnCommandBtn4.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnCommandBtn4.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnCommandBtn4.FlatAppearance.BorderSize = 0;
            this.btnCommandBtn4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCommandBtn4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCommandBtn4.Location = new System.Drawing.Point(0, 472);
            this.btnCommandBtn4.Margin = new System.Windows.Forms.Padding(0);
            this.btnCommandBtn4.Name = "btnCommandBtn4";
            this.btnCommandBtn4.Size = new System.Drawing.Size(200, 27);
            this.btnCommandBtn4.TabIndex = 1;
            this.btnCommandBtn4.Text = "button2";
            this.btnCommandBtn4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCommandBtn4.UseVisualStyleBackColor = true;
            this.btnCommandBtn4.Click += new System.EventHandler(this.MenuButtonClick);
            // 
            // btnCommandBtn5
            // 
            this.btnCommandBtn5.AutoSize = true;
            this.btnCommandBtn5.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnCommandBtn5.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnCommandBtn5.FlatAppearance.BorderSize = 0;
            this.btnCommandBtn5.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCommandBtn5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCommandBtn5.Location = new System.Drawing.Point(0, 445);
            this.btnCommandBtn5.Margin = new System.Windows.Forms.Padding(0);
            this.btnCommandBtn5.Name = "btnCommandBtn5";
            this.btnCommandBtn5.Size = new System.Drawing.Size(200, 27);
            this.btnCommandBtn5.TabIndex = 0;
            this.btnCommandBtn5.Text = "Quit";
            this.btnCommandBtn5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCommandBtn5.UseVisualStyleBackColor = true;
            this.btnCommandBtn5.Click += new System.EventHandler(this.MenuButtonClick);
            // 
            // tableLayoutPanel
            // 
            this.tableLayoutPanel.AutoSize = true;
            this.tableLayoutPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel.ColumnCount = 1;
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel.Controls.Add(this.btnCommandBtn1, 0, 15);
            this.tableLayoutPanel.Controls.Add(this.btnPageBtn1, 0, 9);
            this.tableLayoutPanel.Controls.Add(this.btnCommandBtn2, 0, 14);
            this.tableLayoutPanel.Controls.Add(this.btnPageBtn10, 0, 0);
            this.tableLayoutPanel.Controls.Add(this.btnCommandBtn3, 0, 13);
            this.tableLayoutPanel.Controls.Add(this.btnPageBtn2, 0, 8);
            this.tableLayoutPanel.Controls.Add(this.btnCommandBtn4, 0, 12);
            this.tableLayoutPanel.Controls.Add(this.btnPageBtn9, 0, 1);
            this.tableLayoutPanel.Controls.Add(this.btnCommandBtn5, 0, 11);
            this.tableLayoutPanel.Controls.Add(this.btnPageBtn3, 0, 7);
            this.tableLayoutPanel.Controls.Add(this.btnPageBtn8, 0, 2);
            this.tableLayoutPanel.Controls.Add(this.btnPageBtn4, 0, 6);
            this.tableLayoutPanel.Controls.Add(this.btnPageBtn7, 0, 3);
            this.tableLayoutPanel.Controls.Add(this.btnPageBtn5, 0, 5);
            this.tableLayoutPanel.Controls.Add(this.btnPageBtn6, 0, 4);
            this.tableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            this.tableLayoutPanel.RowCount = 17;
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableLayoutPanel.Size = new System.Drawing.Size(200, 590);
            this.tableLayoutPanel.TabIndex = 1;
            // 
            // MenuPanel
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.tableLayoutPanel);
            this.MinimumSize = new System.Drawing.Size(200, 400);
            this.Name = "MenuPanel";
            this.Size = new System.Drawing.Size(200, 590);
            this.VisibleChanged += new System.EventHandler(this.InitializeMenus);
            this.tableLayoutPanel.ResumeLayout(false);
            this.tableLayoutPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion Private Methods
    }
}
