using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using Norletec.Framework.Controls;
using Norletec.Windows;
using Norletec.Xml;
using Trace = Norletec.Diagnostics.Trace;

namespace Norletec.Framework.Forms;
public class MainForm : DpiAwareBaseForm
{
  public void FlashWindow() => Window.FlashWindow(Handle, -1);
  internal void ToggleSystemSidebar()
  {
    m_SidebarMenu.Visible = !m_SidebarMenu.Visible;
  }
  public event EventHandler<MenuInitializeEventArgs> MenuInitialize;
  protected internal virtual void OnMenuInitialize(Collection<MenuPanelItem> menuitems)
  {
    if (MenuInitialize != null)
    {
      MenuInitializeEventArgs e = new MenuInitializeEventArgs(menuitems);
      MenuInitialize(this, e);
    }
  }
  protected virtual void OnConfig(XmlConfig config, bool write, string xpath)
  {
    // The same code both reads and writes settings: write chooses the direction, and the ref
    // values carry the result.
    bool maximized = WindowState == FormWindowState.Maximized;
    config.Exchange(write, xpath, "@maxim", ref maximized);
    WindowState = (maximized ? FormWindowState.Maximized : FormWindowState.Normal);
    // A maximized window keeps its normal place and size in RestoreBounds.
    Point p = maximized ? RestoreBounds.Location : Location;
    Size s = maximized ? RestoreBounds.Size : Size;
    // Negative coordinates are reset to the origin before saving and again after reading, so the
    // window never starts beyond the left or top edge.
    if (p.X < 0) p = new Point(0, 0);
    if (p.Y < 0) p = new Point(0, 0);
    config.Exchange(write, xpath, "@ploc", ref p);
    config.Exchange(write, xpath, "@size", ref s);
    if (p.X < 0) p = new Point(0, 0);
    if (p.Y < 0) p = new Point(0, 0);
    Location = p;
    Size = s;
    bool menu = m_SidebarMenu.Visible;
    config.Exchange(write, xpath, "@menu", ref menu);
    m_SidebarMenu.Visible = menu;
  }
  public void FooterStatusText(string category, string text)
  {
    m_Statusbar.StatusText(category, text);
  }
  public bool HeaderButtonsVisible
  {
    get
    {
      return m_Header.ButtonsVisible;
    }
    set
    {
      m_Header.ButtonsVisible = value;
      m_Header.Refresh();
    }
  }
  public string HeaderTitleText
  {
    get
    {
      return m_Header.TitleText;
    }
    set
    {
      m_Header.TitleText = value;
    }
  }
  public Image HeaderLogoImage
  {
    get
    {
      return m_Header.LogoImage;
    }
    set
    {
      m_Header.LogoImage = value;
    }
  }
  private IContainer components = null;
  public MainForm()
  {
    InitializeComponent();
    ThisProgram.MainForm = this;
    Icon = ThisProgram.Icon;
    Text = ThisProgram.FormHeadline;
    Font = XFonts.Normal.GetFont();
    ForeColor = XColors.ForeColor.GetColor();
    BackColor = XColors.BackColor.GetColor();
    m_Header.MainForm = this;
    m_SidebarMenu.MainForm = this;
    m_Pages.BackColor = XColors.BackColor.GetColor();
  }
  protected override void OnLoad(EventArgs e)
  {
    if (DesignMode) return;
    // The form stays hidden while settings, pages and scaling are applied, so none of these steps
    // show on screen.
    SetVisibleCore(false);
    try
    {
      OnConfig(ThisProgram.Config, false, "MainForm");
    }
    catch (Exception ex)
    {
      Trace.Exc(ex);
    }
    Application.DoEvents();
    if (ThisProgram.EnableSplashScreen) SplashScreen.ShowSplashScreen();
    foreach (ProgramPage page in Manager.Pages)
    {
      m_Header.AddPage(page);
      page.MainForm = this;
      page.DoPageInitialize();
    }
    m_Pages.Focus();
    // The first page is shown at start, so Manager.Pages must not be empty.
    SwitchPage(Manager.Pages[0]);
    // Runs after the first page is added, so the base form stores and scales it with the form. The
    // other pages are not children yet and are scaled one by one afterwards.
    base.OnLoad(e);
    Manager.Pages.ForEach(ScalePage);
    SetVisibleCore(true);
  }
  protected override void OnClosing(CancelEventArgs e)
  {
    base.OnClosing(e);
    // Closing is cancelled when the active page refuses to be left.
    if (ActivePage.DoCanLeavePage()) return;
    e.Cancel = true;
  }
  protected override void OnClosed(EventArgs e)
  {
    base.OnClosed(e);
    // Pages are left, told of the close and disposed before the window settings are written.
    ActivePage.DoLeavePage();
    foreach (ProgramPage page in Manager.Pages) page.DoApplicationClose();
    foreach (ProgramPage page in Manager.Pages) page.Dispose();
    try
    {
      OnConfig(ThisProgram.Config, true, "MainForm");
    }
    catch (Exception ex)
    {
      Trace.Exc(ex);
    }
  }
  protected override void Dispose(bool disposing)
  {
    if (disposing && components != null)
    {
      components.Dispose();
    }
    base.Dispose(disposing);
  }
  private void InitializeComponent()
  {
    ComponentResourceManager resources = new ComponentResourceManager(typeof(MainForm));
    m_Pages = new Panel();
    _MainTable = new TableLayoutPanel();
    m_Header = new HeaderPanel();
    m_Statusbar = new XFooterPanel();
    _MainPanel = new Panel();
    m_SidebarMenu = new MenuPanel();
    _MainTable.SuspendLayout();
    _MainPanel.SuspendLayout();
    SuspendLayout();
    // 
    // m_Pages
    // 
    m_Pages.Dock = DockStyle.Fill;
    m_Pages.Location = new Point(0, 0);
    m_Pages.Name = "m_Pages";
    m_Pages.Padding = new Padding(16, 16, 16, 8);
    m_Pages.Size = new Size(984, 686);
    m_Pages.TabIndex = 7;
    // 
    // _MainTable
    // 
    _MainTable.ColumnCount = 1;
    _MainTable.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
    _MainTable.Controls.Add(m_Header, 0, 0);
    _MainTable.Controls.Add(m_Statusbar, 0, 2);
    _MainTable.Controls.Add(_MainPanel, 0, 1);
    _MainTable.Dock = DockStyle.Fill;
    _MainTable.Location = new Point(0, 0);
    _MainTable.Name = "_MainTable";
    _MainTable.RowCount = 3;
    _MainTable.RowStyles.Add(new RowStyle());
    _MainTable.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
    _MainTable.RowStyles.Add(new RowStyle());
    _MainTable.Size = new Size(1184, 761);
    _MainTable.TabIndex = 8;
    // 
    // m_Header
    // 
    m_Header.AutoSize = true;
    m_Header.AutoSizeMode = AutoSizeMode.GrowAndShrink;
    m_Header.BackColor = Color.FromArgb(68, 126, 183);
    m_Header.ButtonsVisible = true;
    m_Header.Dock = DockStyle.Top;
    m_Header.Font = new Font("Calibri", 11.25F);
    m_Header.ForeColor = Color.White;
    m_Header.Location = new Point(0, 0);
    m_Header.LogoImage = ((Image)(resources.GetObject("m_Header.LogoImage")));
    m_Header.Margin = new Padding(0);
    m_Header.Name = "m_Header";
    m_Header.Padding = new Padding(8, 4, 8, 0);
    m_Header.Size = new Size(1184, 43);
    m_Header.TabIndex = 3;
    m_Header.TabStop = false;
    m_Header.TitleText = "m_Header";
    // 
    // m_Statusbar
    // 
    m_Statusbar.BackColor = Color.FromArgb(48, 112, 176);
    m_Statusbar.Dock = DockStyle.Bottom;
    m_Statusbar.Font = new Font("Calibri", 11.25F);
    m_Statusbar.ForeColor = Color.White;
    m_Statusbar.Location = new Point(0, 729);
    m_Statusbar.Margin = new Padding(0);
    m_Statusbar.Name = "m_Statusbar";
    m_Statusbar.Padding = new Padding(8, 4, 8, 0);
    m_Statusbar.Size = new Size(1184, 32);
    m_Statusbar.TabIndex = 4;
    // 
    // _MainPanel
    // 
    _MainPanel.Controls.Add(m_Pages);
    _MainPanel.Controls.Add(m_SidebarMenu);
    _MainPanel.Dock = DockStyle.Fill;
    _MainPanel.Location = new Point(0, 43);
    _MainPanel.Margin = new Padding(0);
    _MainPanel.Name = "_MainPanel";
    _MainPanel.Size = new Size(1184, 686);
    _MainPanel.TabIndex = 5;
    // 
    // m_SidebarMenu
    // 
    m_SidebarMenu.Dock = DockStyle.Right;
    m_SidebarMenu.Font = new Font("Calibri", 10F);
    m_SidebarMenu.Location = new Point(984, 0);
    m_SidebarMenu.Margin = new Padding(0);
    m_SidebarMenu.MinimumSize = new Size(200, 400);
    m_SidebarMenu.Name = "m_SidebarMenu";
    m_SidebarMenu.Padding = new Padding(12, 8, 12, 0);
    m_SidebarMenu.Size = new Size(200, 686);
    m_SidebarMenu.TabIndex = 6;
    m_SidebarMenu.TabStop = false;
    m_SidebarMenu.Visible = false;
    // 
    // MainForm
    // 
    AutoScaleDimensions = new SizeF(96F, 96F);
    AutoScaleMode = AutoScaleMode.Dpi;
    ClientSize = new Size(1184, 761);
    Controls.Add(_MainTable);
    DoubleBuffered = true;
    MinimumSize = new Size(1200, 800);
    Name = "MainForm";
    _MainTable.ResumeLayout(false);
    _MainTable.PerformLayout();
    _MainPanel.ResumeLayout(false);
    ResumeLayout(false);
  }
  public ProgramPage ActivePage
  {
    // The active page is the only child of m_Pages; it is null before the first switch.
    get => m_Pages.Controls.Count > 0 ? (ProgramPage)m_Pages.Controls[0] : null;
  }
  public void SwitchPage(ProgramPage newpage)
  {
    if (newpage == ActivePage) return;
    // The new page may refuse entry before the old page is asked to leave. Either refusal keeps
    // the current page.
    if (!newpage.DoCanEnterPage()) return;
    try
    {
      Trace.Log("Switch to Page " + newpage.Name + ".");
      FooterStatusText(Resources.Blank, Resources.Blank);
      if (m_Pages.Controls.Count > 0)
      {
        ProgramPage oldpage = (ProgramPage)m_Pages.Controls[0];
        if (!oldpage.DoCanLeavePage()) return;
        try
        {
          oldpage.DoLeavePage();
        }
        catch (Exception ex)
        {
          Trace.Exc(ex);
        }
        // A failure in DoLeavePage is logged, and the switch goes on.
        oldpage.Visible = false;
      }
      m_Pages.Controls.Clear();
      newpage.Visible = true;
      newpage.Dock = DockStyle.Fill;
      m_Pages.Controls.Clear();
      m_Pages.Controls.Add(newpage);
      m_Header.SelectPageButton(newpage);
      // The sidebar menus are rebuilt after the new page has become the active page.
      m_SidebarMenu.InitializeMenus();
      Application.DoEvents();
      // DoEnterPage runs last, once the page is shown and its messages are processed.
      newpage.DoEnterPage();
    }
    catch (Exception ex)
    {
      Trace.Exc(ex);
    }
  }
  private void ScalePage(ProgramPage page) => ScaleControls(page);
  #region MenuInitializeEventArgs
  public class MenuInitializeEventArgs : EventArgs
  {
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private readonly Collection<MenuPanelItem> m_MenuItems;
    public MenuInitializeEventArgs(Collection<MenuPanelItem> menuitems)
    {
      m_MenuItems = menuitems;
    }
    public Collection<MenuPanelItem> MenuItems
    {
      get => m_MenuItems;
    }
  }
  #endregion
  private TableLayoutPanel _MainTable;
  private HeaderPanel m_Header;
  private XFooterPanel m_Statusbar;
  private MenuPanel m_SidebarMenu;
  private Panel m_Pages;
  private Panel _MainPanel;
}
