/*
 * Draws the main window's top strip: a logo, a title, up to ten page tab buttons and a settings
 * button, all in one table row. AddPage binds a page to a tab by storing it in the first free
 * button's Tag. SelectPageButton recolors every button against that Tag, and a tab click reads the
 * Tag back to ask MainForm to switch pages. MainForm must be assigned before any button is
 * clicked, because both click handlers call into it.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

using Norletec;
using Norletec.Xml;
using Norletec.Framework.Resources;
using Trace = Norletec.Diagnostics.Trace;

namespace Norletec.Framework.Forms
{
  [ToolboxItem(false)]
  public class HeaderPanel : UserControl
  {
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private MainForm f_pMainForm = null;
    /// <summary>
    /// Filled in the constructor after InitializeComponent has created the buttons; the order in
    /// this array is the order in which AddPage hands out tabs.
    /// </summary>
    readonly Button[] PageTabButtons = null;

    private Button PageTabButton01;
    private Button PageTabButton02;
    private Button PageTabButton03;
    private Button PageTabButton04;
    private Button PageTabButton05;
    private Button PageTabButton06;
    private Button PageTabButton07;
    private Button PageTabButton08;
    private Button PageTabButton09;
    private Button PageTabButton10;
    private Button f_pSettingButton;
    private Label f_pTitleLabel;
    private PictureBox f_pLogoPictureBox;
    private TableLayoutPanel f_pTableLayout;
    private IContainer f_pComponents = null;

    /// <summary>
    /// Only the getter is overridden, so assignments still reach the base setter, but every read
    /// returns the theme dark color whatever was assigned, including the DimGray set in
    /// InitializeComponent.
    /// </summary>
    [Browsable(false),
     EditorBrowsable(EditorBrowsableState.Never)]
    public override Color BackColor { get { return XColorValues.MainFormDarkColor; } }

    [Browsable(false),
     DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public MainForm MainForm
    {
      get { return f_pMainForm; }
      internal set { f_pMainForm = value; }
    }

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private bool f_fButtonsVisible = true;
    /// <summary>
    /// Read only by SelectPageButton, so a change shows only at the next call to it.
    /// </summary>
    public bool ButtonsVisible
    {
      get { return f_fButtonsVisible; }
      set { f_fButtonsVisible = value; }
    }

    public string TitleText 
    {
      get { return f_pTitleLabel.Text; }
      set { f_pTitleLabel.Text = value; }
    }
    public Image LogoImage 
    {
      get { return f_pLogoPictureBox.Image; }
      set { f_pLogoPictureBox.Image = value; }
    }

    public HeaderPanel()
    {
      InitializeComponent();
      this.ForeColor = Color.White;
      BackColor = XColorValues.MainFormDarkColor;
      Font = Style.Header.Font;
      f_pTableLayout.BackColor = Style.Header.BackColor;
      f_pLogoPictureBox.BackColor = Style.Header.BackColor;
      f_pTitleLabel.Font = Style.Header.TitleFont;
      f_pTitleLabel.BackColor = Style.Header.BackColor;
      f_pTitleLabel.Text = string.Empty;
      f_pSettingButton.BackColor = Style.Header.BackColor;

      // Must come after InitializeComponent; before that call the button fields are still null.
      PageTabButtons = new Button[] { 
        PageTabButton01, PageTabButton02, PageTabButton03, PageTabButton04, PageTabButton05, 
        PageTabButton06, PageTabButton07, PageTabButton08, PageTabButton09, PageTabButton10 
      };
    }

    public void AddPage(ProgramPage page)
    {
      foreach (var bt in PageTabButtons)
      {
        // A non-null Tag marks a button as holding a page. Tabs are never freed here, so the
        // eleventh AddPage reaches the throw below.
        if (bt.Tag != null) { continue; }
        bt.Tag = page;
        bt.Text = page.PageTitleText;
        bt.Visible = true;
        return;
      }
      throw new Exception("MainForm.AddPage max pages reached");
    }
    public void SelectPageButton(ProgramPage page)
    {
      try
      {
        foreach (var bt in PageTabButtons)
        {
          // Reference comparison, so a page that was never added highlights no button.
          var fSelect = bt.Tag == page;
          bt.BackColor = fSelect ? Style.Header.BackColorSelected : Style.Header.BackColor;
          bt.ForeColor = fSelect ? Style.Header.ForeColorSelected : Style.Header.ForeColor;
          // Hides every tab while ButtonsVisible is false, and always hides buttons that hold no
          // page.
          bt.Visible = ButtonsVisible & bt.Tag != null;
          bt.Refresh();
        }
      }
      catch (Exception ex)
      {
        Trace.Exc(ex);
      }
    }
    private void Setting_Click(object sender, EventArgs e)
    {
      try
      {
        // Throws if MainForm is still null; the catch traces it and the click does nothing.
        MainForm.ToggleSystemSidebar();
      }
      catch (Exception ex)
      {
        Trace.Exc(ex);
      }
    }
    private void ButtonPageTab_Click(object sender, EventArgs e)
    {
      try
      {
        // Only a visible button can be clicked, and buttons become visible only once they hold a
        // ProgramPage Tag.
        var page = (ProgramPage)((Button)sender).Tag;
        MainForm.SwitchPage(page);
      }
      catch (Exception ex)
      {
        Trace.Exc(ex);
      }
    }
    //
    #region Private methods
    //

    //H--------------------------------------------------------------------------------
    /// <summary>
    /// Dispose
    /// </summary>
    //H----
    protected override void Dispose(bool disposing)
    {
      if (disposing && (f_pComponents != null))
      {
        f_pComponents.Dispose();
      }
      base.Dispose(disposing);
    }

    //H--------------------------------------------------------------------------------
    /// <summary>
    /// Common layout of a page tab button
    /// </summary>
    //H----
    private void InitPageTabButton(Button bt, string name, int left, int width, int tabindex)
    {
      bt.AutoSize = true;
      bt.AutoSizeMode = AutoSizeMode.GrowAndShrink;
      bt.Dock = DockStyle.Bottom;
      bt.FlatAppearance.BorderSize = 0;
      bt.FlatStyle = FlatStyle.Flat;
      bt.Location = new Point(left, 7);
      bt.Margin = new Padding(1, 0, 0, 1);
      bt.Name = name;
      bt.Size = new Size(width, 31);
      bt.TabIndex = tabindex;
      bt.TabStop = false;
      bt.Text = name;
      // Tabs stay hidden until AddPage gives them a page and a title.
      bt.Visible = false;
      // All ten tabs share this handler, which tells them apart by sender.
      bt.Click += new EventHandler(ButtonPageTab_Click);
    }

    /// <summary>
    /// The table has 15 columns in one row: 0 logo, 1 a fixed 10-pixel gap, 2 title, 3 to 12 the
    /// ten tabs, and 13 a 100 percent filler that takes the spare width and pushes the settings
    /// button in 14 to the right edge. The loop adds autosize styles for columns 2 to 12, eleven in
    /// all. BeginInit and the SuspendLayout calls hold off layout until the end.
    /// </summary>
    private void InitializeComponent()
    {
      PageTabButton01 = new Button();
      PageTabButton02 = new Button();
      PageTabButton03 = new Button();
      PageTabButton04 = new Button();
      PageTabButton05 = new Button();
      PageTabButton06 = new Button();
      PageTabButton07 = new Button();
      PageTabButton08 = new Button();
      PageTabButton09 = new Button();
      PageTabButton10 = new Button();
      f_pSettingButton = new Button();
      f_pTitleLabel = new Label();
      f_pLogoPictureBox = new PictureBox();
      f_pTableLayout = new TableLayoutPanel();
      ((ISupportInitialize)f_pLogoPictureBox).BeginInit();
      f_pTableLayout.SuspendLayout();
      SuspendLayout();
      //
      // page tab buttons
      //
      InitPageTabButton(PageTabButton01, "PageTabButton01", 198, 62, 0);
      InitPageTabButton(PageTabButton02, "PageTabButton02", 261, 67, 1);
      InitPageTabButton(PageTabButton03, "PageTabButton03", 329, 67, 2);
      InitPageTabButton(PageTabButton04, "PageTabButton04", 397, 67, 3);
      InitPageTabButton(PageTabButton05, "PageTabButton05", 465, 67, 4);
      InitPageTabButton(PageTabButton06, "PageTabButton06", 533, 67, 5);
      InitPageTabButton(PageTabButton07, "PageTabButton07", 601, 67, 6);
      InitPageTabButton(PageTabButton08, "PageTabButton08", 669, 67, 7);
      InitPageTabButton(PageTabButton09, "PageTabButton09", 737, 67, 8);
      InitPageTabButton(PageTabButton10, "PageTabButton10", 805, 67, 10);
      //
      // setting button
      //
      f_pSettingButton.AutoSize = true;
      f_pSettingButton.AutoSizeMode = AutoSizeMode.GrowAndShrink;
      f_pSettingButton.FlatAppearance.BorderSize = 0;
      f_pSettingButton.FlatStyle = FlatStyle.Flat;
      f_pSettingButton.Image = Images.MenuPanel_Open_transparent__FFFFFF_32;
      f_pSettingButton.Location = new Point(1015, 0);
      f_pSettingButton.Margin = new Padding(0);
      f_pSettingButton.Name = "SettingButton";
      f_pSettingButton.Padding = new Padding(8, 0, 8, 1);
      f_pSettingButton.Size = new Size(65, 39);
      f_pSettingButton.TabIndex = 9;
      f_pSettingButton.TabStop = false;
      f_pSettingButton.TextAlign = ContentAlignment.TopCenter;
      f_pSettingButton.UseVisualStyleBackColor = true;
      f_pSettingButton.Click += new EventHandler(Setting_Click);
      //
      // title label
      //
      f_pTitleLabel.AutoSize = true;
      f_pTitleLabel.Dock = DockStyle.Bottom;
      f_pTitleLabel.Font = new Font("Segoe UI", 15.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
      f_pTitleLabel.Location = new Point(85, 5);
      f_pTitleLabel.Margin = new Padding(3, 0, 3, 4);
      f_pTitleLabel.Name = "TitleLabel";
      f_pTitleLabel.Size = new Size(109, 30);
      f_pTitleLabel.TabIndex = 11;
      f_pTitleLabel.Text = "Title";
      //
      // logo picture box
      //
      f_pLogoPictureBox.Dock = DockStyle.Bottom;
      f_pLogoPictureBox.Image = Images.Norletec_Logo_005_transparent__FFFFFF_24;
      f_pLogoPictureBox.Location = new Point(3, 9);
      f_pLogoPictureBox.Margin = new Padding(3, 3, 3, 6);
      f_pLogoPictureBox.Name = "LogoPictureBox";
      f_pLogoPictureBox.Size = new Size(66, 24);
      f_pLogoPictureBox.SizeMode = PictureBoxSizeMode.AutoSize;
      f_pLogoPictureBox.TabIndex = 12;
      f_pLogoPictureBox.TabStop = false;
      //
      // table layout: logo, spacer, title, 10 page tabs, filler, setting
      //
      f_pTableLayout.AutoSize = true;
      f_pTableLayout.AutoSizeMode = AutoSizeMode.GrowAndShrink;
      f_pTableLayout.ColumnCount = 15;
      f_pTableLayout.ColumnStyles.Add(new ColumnStyle());
      f_pTableLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 10F));
      for (int i = 2; i < 13; i++)
      {
        f_pTableLayout.ColumnStyles.Add(new ColumnStyle());
      }
      f_pTableLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
      f_pTableLayout.ColumnStyles.Add(new ColumnStyle());
      f_pTableLayout.Controls.Add(f_pSettingButton, 14, 0);
      f_pTableLayout.Controls.Add(PageTabButton01, 3, 0);
      f_pTableLayout.Controls.Add(PageTabButton02, 4, 0);
      f_pTableLayout.Controls.Add(PageTabButton03, 5, 0);
      f_pTableLayout.Controls.Add(PageTabButton04, 6, 0);
      f_pTableLayout.Controls.Add(PageTabButton05, 7, 0);
      f_pTableLayout.Controls.Add(PageTabButton06, 8, 0);
      f_pTableLayout.Controls.Add(PageTabButton07, 9, 0);
      f_pTableLayout.Controls.Add(PageTabButton08, 10, 0);
      f_pTableLayout.Controls.Add(PageTabButton09, 11, 0);
      f_pTableLayout.Controls.Add(PageTabButton10, 12, 0);
      f_pTableLayout.Controls.Add(f_pLogoPictureBox, 0, 0);
      f_pTableLayout.Controls.Add(f_pTitleLabel, 2, 0);
      f_pTableLayout.Dock = DockStyle.Top;
      f_pTableLayout.Location = new Point(8, 0);
      f_pTableLayout.Name = "TableLayout";
      f_pTableLayout.RowCount = 1;
      f_pTableLayout.RowStyles.Add(new RowStyle());
      f_pTableLayout.Size = new Size(1080, 39);
      f_pTableLayout.TabIndex = 12;
      //
      // HeaderPanel
      //
      AutoScaleMode = AutoScaleMode.Inherit;
      BackColor = Color.DimGray;
      Controls.Add(f_pTableLayout);
      Font = new Font("Segoe UI", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
      Margin = new Padding(0);
      Name = "HeaderPanel";
      Padding = new Padding(8, 0, 8, 2);
      Size = new Size(1096, 408);
      ((ISupportInitialize)f_pLogoPictureBox).EndInit();
      f_pTableLayout.ResumeLayout(false);
      f_pTableLayout.PerformLayout();
      ResumeLayout(false);
      PerformLayout();
    }
    #endregion
  }
}
