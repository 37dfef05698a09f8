/*
 * Base class for the pages the main window switches between. The owner drives a page through
 * internal Do wrappers that call virtual hooks for initializing, the enter and leave checks,
 * entering, leaving, closing and idle work. Each wrapper traces an exception instead of passing it
 * on. Entering loads the page's settings and leaving writes and saves them, both through the one
 * OnConfig hook at a path built from the page's type name. A 500 ms timer created in the
 * constructor drives OnIdle while the page has a parent. Many inherited appearance and layout
 * properties are pinned so that reads always return fixed or theme values.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using Norletec;
using Norletec.Xml;
using Trace = Norletec.Diagnostics.Trace;

namespace Norletec.Framework.Forms
{
  [ToolboxItem(false)]
  public class ProgramPage : UserControl
  {
    /// <summary>
    /// Set by the owning MainForm through the internal setter; the footer helpers dereference it.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private MainForm f_pMainForm = null;
    /// <summary>
    /// Null until a subclass or the designer sets PageTitleText.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string f_sPageTitleText = null;
    /// <summary>
    /// True until the first successful OnEnterPage.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private bool f_bEnterPageFirstTime = true;
    private IContainer f_pComponents = null;
    //
    //===========================================================================================
    //
    #region Constructor and Destructor
    //
    public ProgramPage()
    {
      InitializeComponent();
      // Uses the 950 by 600 DefaultSize override below.
      Size = DefaultSize;
      // These assignments reach the base setters, but the overridden getters below return the
      // theme values anyway.
      Font = XFonts.Normal.GetFont();
      ForeColor = XColors.ForeColor.GetColor();
      BackColor = XColors.BackColor.GetColor();
      
      // The timer is added to f_pComponents, so Dispose stops it. Until then it ticks every
      // 500 ms, and DoIdle's Parent check is what keeps a detached page from doing idle work.
      f_pComponents = new Container();
      // A Windows Forms timer, so Tick runs on the UI thread and OnIdle can touch controls
      // directly.
      var oIdleTimer = new Timer(f_pComponents);
      oIdleTimer.Interval = 500;
      // DoIdle catches everything, so a failing OnIdle is traced on each tick instead of escaping
      // from the timer event.
      oIdleTimer.Tick += new EventHandler((pObj, pEvent) => DoIdle());
      oIdleTimer.Start();
    }

    protected override void Dispose(bool disposing)
    {
      // Disposing the container also disposes the idle timer created in the constructor.
      if (disposing && (f_pComponents != null))
      {
        f_pComponents.Dispose();
      }
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      SuspendLayout();
      Name = "ProgramPage";
      Size = new Size(950, 600);
      ResumeLayout(false);
    }
    #endregion
    //
    //===========================================================================================
    //
    #region Internal methods
    //
    internal void DoPageInitialize()
    {
      try
      {
        OnPageInitialize();
      }
      catch (Exception ex)
      {
        Trace.Exc(ex);
      }
    }
    internal bool DoCanEnterPage()
    {
      try
      {
        // Any exception counts as permission, so a broken check never blocks entering the page.
        return CanEnterPage();
      }
      catch (Exception ex)
      {
        Trace.Exc(ex);
        return true;
      }
    }
    internal void DoEnterPage()
    {
      try
      {
        // Settings are loaded before OnEnterPage so the hook sees the stored values.
        DoLoadConfig();
        OnEnterPage(EnterPageFirstTime);
        // Cleared only after OnEnterPage returns normally; if the hook throws, the next entry is
        // again reported as the first.
        EnterPageFirstTime = false;
      }
      catch (Exception ex)
      {
        Trace.Exc(ex);
      }
    }
    internal bool DoCanLeavePage()
    {
      try
      {
        // As with entering, an exception in the check lets the page be left.
        return CanLeavePage();
      }
      catch (Exception ex)
      {
        Trace.Exc(ex);
        return true;
      }
    }
    internal void DoLeavePage()
    {
      try
      {
        // OnLeavePage runs before the save so changes it makes are written. If it throws, the save
        // is skipped for this leave.
        OnLeavePage();
        DoSaveConfig();
      }
      catch (Exception ex)
      {
        Trace.Exc(ex);
      }
    }
    internal void DoApplicationClose()
    {
      try
      {
        // Exceptions are traced and not rethrown, so closing goes on even if this hook fails.
        OnApplicationClose();
      }
      catch (Exception ex)
      {
        Trace.Exc(ex);
      }
    }
    #endregion
    //
    //===========================================================================================
    //
    #region Protected instance methods
    //
    //H--------------------------------------------------------------------------------
    /// <summary>
    /// Do idle call
    /// </summary>
    //H----
    protected internal void DoIdle()
    {
      try
      {
        if (Parent == null) return;
        OnIdle();
        // Update repaints any invalidated area at once instead of waiting for a later paint
        // message.
        Update();
      }
      catch (Exception ex)
      {
        Trace.Exc(ex);
      }
    }

    protected internal void DoLoadConfig()
    {
      try
      {
        // write is false here, so the hook reads. For a page type Demo.Pages.StartPage the path is
        // "/" + XmlConfig.RootName + "/program/demo.pages.startpage".
        OnConfig(ThisProgram.Config, false, ConfigXPath);
      }
      catch (Exception ex)
      {
        Trace.Exc(ex);
      }
    }

    protected internal void DoSaveConfig()
    {
      try
      {
        // The page writes its values first, then the whole config is saved. If OnConfig throws,
        // nothing is saved.
        OnConfig(ThisProgram.Config, true, ConfigXPath);
        ThisProgram.SaveConfig();
      }
      catch (Exception ex)
      {
        Trace.Exc(ex);
      }
    }
    //
    //===========================================================================================
    //
    #region Page lifcycle methods
    //
    protected virtual void OnPageInitialize() { }
    /// <summary>
    /// Protected internal with no Do wrapper, so the caller receives any exception the override
    /// throws.
    /// </summary>
    protected internal virtual void OnMenuInitialize(Collection<MenuPanelItem> menuitems) { }
    /// <summary>
    /// Returning false keeps the page from being entered; the default allows it.
    /// </summary>
    protected virtual bool CanEnterPage() { return true; }
    /// <summary>
    /// firsttime is true on the first entry that completes without an exception.
    /// </summary>
    protected virtual void OnEnterPage(bool firsttime) { }
    /// <summary>
    /// Returning false keeps the page open; the default allows leaving.
    /// </summary>
    protected virtual bool CanLeavePage() { return true; }
    protected virtual void OnLeavePage() { }
    protected virtual void OnApplicationClose() { }
    /// <summary>
    /// One hook serves both directions: write is false when loading and true when saving, and xpath
    /// is ConfigXPath, so an override can keep reading and writing the same nodes in one place.
    /// </summary>
    protected virtual void OnConfig(XmlConfig config, bool write, string xpath) { }
    /// <summary>
    /// Called about every 500 ms while the page has a parent.
    /// </summary>
    protected virtual void OnIdle() { }
    #endregion
    //
    #endregion
    //
    //===========================================================================================
    //
    #region Private methods
    //
    private void FooterStatus(string category, string text)
    {
      // MainForm must be set; a null here is not caught and reaches the caller of the public
      // helpers.
      MainForm.FooterStatusText(category, text);
    }
    #endregion
    //
    //===========================================================================================
    //
    #region New public instance methods
    //
    public void FooterStatusInfo(string text)
    {
      // The four helpers differ only in the category string, which is passed to MainForm
      // unchanged.
      FooterStatus("FooterStatusInfoBackColor", text);
    }
    public void FooterStatusWarning(string text)
    {
      FooterStatus("FooterStatusWarningBackColor", text);
    }
    public void FooterStatusError(string text)
    {
      FooterStatus("FooterStatusErrorBackColor", text);
    }
    public void FooterStatusSuccess(string text)
    {
      FooterStatus("FooterStatusSuccessBackColor", text);
    }
    #endregion
    //
    #region Overriden UserControl class members
    //
    //---------------------------------------------------
    /// <summary>
    /// Just hide this ambient feature from designer.
    /// </summary>
    //-
    [Browsable(false),
     EditorBrowsable(EditorBrowsableState.Never)]
    public new string AccessibleDescription { get { return null; } }
    //
    //---------------------------------------------------
    /// <summary>
    /// Just hide this ambient feature from designer.
    /// </summary>
    //-
    [Browsable(false),
     EditorBrowsable(EditorBrowsableState.Never)]
    public new string AccessibleName { get { return null; } }
    //
    //---------------------------------------------------
    /// <summary>
    /// Just hide this ambient feature from designer.
    /// </summary>
    //-
    [Browsable(false),
     EditorBrowsable(EditorBrowsableState.Never)]
    public new AccessibleRole AccessibleRole { get { return base.AccessibleRole; } }
    //
    //---------------------------------------------------
    /// <summary>
    /// Just hide this ambient feature from designer.
    /// </summary>
    //-
    [Browsable(false),
     EditorBrowsable(EditorBrowsableState.Never)]
    public override Color BackColor { get { return XColors.BackColor.GetColor(); } }
    //
    //---------------------------------------------------
    /// <summary>
    /// Just hide this ambient feature from designer.
    /// </summary>
    //-
    [Browsable(false),
     EditorBrowsable(EditorBrowsableState.Never)]
    public new Image BackgroundImage { get { return null; } }
    //
    //---------------------------------------------------
    /// <summary>
    /// Just hide this ambient feature from designer.
    /// </summary>
    //-
    [Browsable(false),
     EditorBrowsable(EditorBrowsableState.Never)]
    public new ImageLayout BackgroundImageLayout { get { return ImageLayout.Tile; } }
    //
    //---------------------------------------------------
    /// <summary>
    /// Just hide this ambient feature from designer.
    /// </summary>
    //-
    [Browsable(false),
     EditorBrowsable(EditorBrowsableState.Never)]
    public new BorderStyle BorderStyle { get { return BorderStyle.None; } }
    //
    //---------------------------------------------------
    /// <summary>
    /// Just hide this ambient feature from designer.
    /// </summary>
    //-
    [Browsable(false),
     EditorBrowsable(EditorBrowsableState.Never)]
    public override Font Font { get { return XFonts.Normal.GetFont(); } }
    //
    //---------------------------------------------------
    /// <summary>
    /// Just hide this ambient feature from designer.
    /// </summary>
    //-
    [Browsable(false),
     EditorBrowsable(EditorBrowsableState.Never)]
    public override Color ForeColor { get { return XColors.ForeColor.GetColor(); } }
    //
    //---------------------------------------------------
    /// <summary>
    /// Just hide this ambient feature from designer.
    /// </summary>
    //-
    [Browsable(false),
     EditorBrowsable(EditorBrowsableState.Never)]
    public override RightToLeft RightToLeft { get { return RightToLeft.No; } }
    //
    //---------------------------------------------------
    /// <summary>
    /// Just hide this ambient feature from designer.
    /// </summary>
    //-
    [Browsable(false),
     EditorBrowsable(EditorBrowsableState.Never)]
    public new bool UseWaitCursor { get { return false; } }
    //
    //---------------------------------------------------
    /// <summary>
    /// Just hide this ambient feature from designer.
    /// </summary>
    //-
    [Browsable(false),
     EditorBrowsable(EditorBrowsableState.Never)]
    public new AutoValidate AutoValidate { get { return AutoValidate.EnablePreventFocusChange; } }
    //
    //---------------------------------------------------
    /// <summary>
    /// Just hide this ambient feature from designer.
    /// </summary>
    //-
    [Browsable(false),
     EditorBrowsable(EditorBrowsableState.Never)]
    protected override bool DoubleBuffered { get { return true; } }
    //
    //---------------------------------------------------
    /// <summary>
    /// Just hide this ambient feature from designer.
    /// </summary>
    //-
    [Browsable(false),
     EditorBrowsable(EditorBrowsableState.Never)]
    public new ImeMode ImeMode { get { return ImeMode.NoControl; } }
    //
    //---------------------------------------------------
    /// <summary>
    /// Just hide this ambient feature from designer.
    /// </summary>
    //-
    [Browsable(false),
     EditorBrowsable(EditorBrowsableState.Never),
     DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public new bool CausesValidation { get { return false; } }
    #endregion
    //
    #region Overriden Form class members
    //
    //---------------------------------------------------
    /// <summary>
    /// Just hide this ambient feature from designer.
    /// </summary>
    //-
    [Browsable(false),
     EditorBrowsable(EditorBrowsableState.Never)]
    public new AutoScaleMode AutoScaleMode { get { return AutoScaleMode.Inherit; } }
    //
    //---------------------------------------------------
    /// <summary>
    /// Just hide this ambient feature from designer.
    /// </summary>
    //-
    [Browsable(false),
     EditorBrowsable(EditorBrowsableState.Never)]
    public new SizeF AutoScaleDimensions { get { return new SizeF(6F, 13F); } }
    //
    //---------------------------------------------------
    /// <summary>
    /// Just hide this ambient feature from designer.
    /// </summary>
    //-
    [Browsable(false),
     EditorBrowsable(EditorBrowsableState.Never)]
    public new bool AutoScroll { get { return false; } }
    //
    //---------------------------------------------------
    /// <summary>
    /// Just hide this ambient feature from designer.
    /// </summary>
    //-
    [Browsable(false),
     EditorBrowsable(EditorBrowsableState.Never),
     Category("Layout")]
    public new Padding AutoScrollMargin { get { return new Padding(0); } }
    //
    //---------------------------------------------------
    /// <summary>
    /// Just hide this ambient feature from designer.
    /// </summary>
    //-
    [Browsable(false),
     EditorBrowsable(EditorBrowsableState.Never)]
    public new Size AutoScrollMinSize { get { return new Size(0, 0); } }
    //
    //---------------------------------------------------
    /// <summary>
    /// Just hide this ambient feature from designer.
    /// </summary>
    //-
    [Browsable(false),
     EditorBrowsable(EditorBrowsableState.Never)]
    public new Size MinimumSize { get { return DefaultSize; } }
    //
    //---------------------------------------------------
    /// <summary>
    /// Just hide this ambient feature from designer.
    /// </summary>
    //-
    [Browsable(false),
     EditorBrowsable(EditorBrowsableState.Never)]
    public new Size MaximumSize { get { return new Size(0, 0); } }
    //
    //---------------------------------------------------
    /// <summary>
    /// Just hide this ambient feature from designer.
    /// </summary>
    //-
    [Browsable(false),
     EditorBrowsable(EditorBrowsableState.Never)]
    protected override Size DefaultSize { get { return new Size(950, 600); } }
    /// <summary>
    /// Restores the 950 by 600 default; by name it matches the Reset-prefixed method the designer's
    /// Reset command looks for on the Size property.
    /// </summary>
    private new void ResetSize() { Size = DefaultSize; }
    #endregion
    //
    #region Overriden Control class members
    //
    //---------------------------------------------------
    /// <summary>
    /// This ambient feature is hide from designer in ProgramForm ps ProgramPage. 
    /// </summary>
    //-
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public new Padding Margin
    {
      // This property has no setter; each read also writes a zero margin to the base, so the base
      // value is forced back on every read.
      get
      {
        return base.Margin = new Padding(0);
      }
    }
    //
    //---------------------------------------------------
    /// <summary>
    /// This ambient feature is hide from designer in ProgramForm ps ProgramPage. 
    /// </summary>
    //-
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public new Padding Padding
    {
      get
      {
        // Like Margin, each read forces 8 pixels on every side into the base Padding.
        return base.Padding = new Padding(8);
      }
    }
    #endregion
    //
    #region New public instance properties
    //
    [Browsable(false),
     DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public MainForm MainForm
    {
      get { return f_pMainForm; }
      // Assigned by the owning form; the footer helpers need it.
      internal set { f_pMainForm = value; }
    }

    //---------------------------------------------------
    /// <summary>
    /// Path for application config file used.
    /// </summary>
    //-
    [Category("NORLETEC System properties (readonly)"), 
     Description("Path for applications configuration file")]
    public string ConfigXPath { get { return "/" + XmlConfig.RootName + "/program/" + this.GetType().FullName.ToLower(); } }

    [Category("NORLETEC System properties"),
     Description("Text for page tab button")]
    public string PageTitleText 
    { 
      get { return f_sPageTitleText; } 
      // HeaderPanel.AddPage copies this into the tab text when the page is added, so later changes
      // do not update the tab.
      set { f_sPageTitleText = value; }
    }

    [Browsable(false),
     DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public bool EnterPageFirstTime 
    { 
      get { return f_bEnterPageFirstTime; }
      // Cleared by DoEnterPage after the first successful entry.
      internal set { f_bEnterPageFirstTime = value; }
    }

    [Browsable(false),
     DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    protected bool IsDialogOpen
    {
      get
      {
        // Checks every open form in the application, not only those opened by this page.
        foreach (Form oForm in Application.OpenForms)
        {
          // One modal form is enough to return true.
          if (oForm.Modal) return true;
        }
        return false;
      }
    }
    //
    #endregion
  }
}
