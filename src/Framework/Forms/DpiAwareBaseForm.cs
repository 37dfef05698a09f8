using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Norletec.Framework.Forms;
/// <summary>
/// Scales its controls by hand from the sizes they had at first load, by the window DPI over 96.
/// </summary>
public class DpiAwareBaseForm : Form
{
  private Size m_formSize;
  private Size m_formMinSize;
  private Size m_formMaxSize;
  private Point m_formLocation;
  private IContainer components = null;
  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  private bool m_RescaleMainForm = true;
  /// <summary>
  /// Both start at 96, and m_originalDpi is never changed here, so the factor is the window DPI
  /// over 96; 144 DPI gives 1.5.
  /// </summary>
  private float m_currentDpi = 96f;
  private float m_originalDpi = 96f;
  private bool m_isInitialized = false;
  private Dictionary<Control, ControlConfig> m_configStore = new Dictionary<Control, ControlConfig>();

  public DpiAwareBaseForm()
  {
    AutoScaleMode = AutoScaleMode.Dpi;
    AutoScaleDimensions = new SizeF(96, 96);

    SetStyle(ControlStyles.AllPaintingInWmPaint, true);
    SetStyle(ControlStyles.UserPaint, true);
    SetStyle(ControlStyles.ResizeRedraw, true);
    SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
    SetStyle(ControlStyles.EnableNotifyMessage, true);
  }

  [System.Runtime.InteropServices.DllImport("user32.dll", SetLastError = true)]
  private static extern int GetDpiForWindow(IntPtr hWnd);

  private float GetCurrentDpi()
  {
    if (Handle == IntPtr.Zero) return 96f;
    // GetDpiForWindow is missing on older Windows. The call then throws, and the DPI of a Graphics
    // for this form is used instead.
    try
    {
      return GetDpiForWindow(Handle);
    }
    catch
    {
      using (Graphics graphics = CreateGraphics())
      {
        return graphics.DpiX;
      }
    }
  }

  /// <summary>
  /// Records the form's and its controls' sizes at first load. All later scaling multiplies these
  /// stored values, not the current ones, so repeated scaling does not compound.
  /// </summary>
  private void CaptureOriginalSettings()
  {
    m_formSize = Size;
    m_formMinSize = MinimumSize;
    m_formMaxSize = MaximumSize;
    m_formLocation = Location;
    StoreDefaultConfig(this);
  }

  private void StoreDefaultConfig(Control parent)
  {
    foreach (Control control in parent.Controls)
    {
      var config = new ControlConfig
      {
        Size = control.Size,
        Location = control.Location,
        Margin = control.Margin,
        Padding = control.Padding,
        MinimumSize = control.MinimumSize,
        MaximumSize = control.MaximumSize,
        Font = null
      };

      // A control already stored keeps its first values, so storing again after scaling never
      // records scaled sizes.
      if (!m_configStore.ContainsKey(control))
      {
        m_configStore.Add(control, config);
      }

      if (control.HasChildren)
      {
        StoreDefaultConfig(control);
      }
    }
  }

  private void ApplyScaling(Control control, float scaleFactor)
  {
    // Extra scaling for controls whose inner parts have their own sizes. These multiply the
    // current values, so every call scales them again.
    if (control is TableLayoutPanel tlp)
    {
      ApplyScaling(tlp, scaleFactor);
    }
    else if (control is DataGridView dgv)
    {
      ApplyScaling(dgv, scaleFactor);
    }
    else if (control is ListView lv)
    {
      ApplyScaling(lv, scaleFactor);
    }
    else if (control is TreeView tv)
    {
      tv.ItemHeight = (int)(tv.ItemHeight * scaleFactor);
    }
    else if (control is ToolStrip ts)
    {
      ApplyScaling(ts, scaleFactor);
    }
  }

  private void ApplyScaling(TableLayoutPanel tlp, float scaleFactor)
  {
    for (int i = 0; i < tlp.ColumnStyles.Count; i++)
    {
      // Only absolute styles hold pixels; percent and auto-size styles are left alone.
      if (tlp.ColumnStyles[i].SizeType == SizeType.Absolute)
      {
        tlp.ColumnStyles[i].Width *= scaleFactor;
      }
    }

    for (int i = 0; i < tlp.RowStyles.Count; i++)
    {
      if (tlp.RowStyles[i].SizeType == SizeType.Absolute)
      {
        tlp.RowStyles[i].Height *= scaleFactor;
      }
    }
  }

  private void ApplyScaling(DataGridView dgv, float scaleFactor)
  {
    dgv.ColumnHeadersHeight = (int)(dgv.ColumnHeadersHeight * scaleFactor);
    dgv.RowHeadersWidth = (int)(dgv.RowHeadersWidth * scaleFactor);

    foreach (DataGridViewColumn column in dgv.Columns)
    {
      if (column.Width > 0)
      {
        column.Width = (int)(column.Width * scaleFactor);
      }
    }
  }

  private void ApplyScaling(ListView lv, float scaleFactor)
  {
    foreach (ColumnHeader column in lv.Columns)
    {
      column.Width = (int)(column.Width * scaleFactor);
    }
  }

  private void ApplyScaling(ToolStrip ts, float scaleFactor)
  {
    ts.ImageScalingSize = new Size(
      (int)(ts.ImageScalingSize.Width * scaleFactor),
      (int)(ts.ImageScalingSize.Height * scaleFactor));
  }

  protected override void OnLoad(EventArgs e)
  {
    // Runs once. The capture must come before scaling, because scaling changes the values it
    // reads.
    if (!m_isInitialized)
    {
      m_currentDpi = GetCurrentDpi();
      CaptureOriginalSettings();
      m_isInitialized = true;
      PerformScaling();
    }
    base.OnLoad(e);
  }

  private void PerformScaling(float? forcedScale = null)
  {
    if (!m_isInitialized) return;

    float scaleFactor = forcedScale ?? (m_currentDpi / m_originalDpi);
    // Factors within 1% of one are skipped, so at 96 DPI nothing is touched.
    if (Math.Abs(scaleFactor - 1.0f) < 0.01f) return;

    try
    {
      // Layout of the form and every stored control is suspended, so docking and anchoring do not
      // rearrange controls between steps.
      SuspendLayout(this);
      ScaleMainForm(scaleFactor);
      ScaleControls(this, scaleFactor);
    }
    finally
    {
      // Resumed in finally, so a failing step never leaves layout suspended; children resume
      // before the form.
      ResumeLayout(this);
      Invalidate(true);
    }
  }

  private void SuspendLayout(Control control)
  {
    control.SuspendLayout();
    m_configStore.Keys.ToList().ForEach(c => c.SuspendLayout());
  }

  private void ResumeLayout(Control control)
  {
    m_configStore.Keys.ToList().ForEach(c => c.ResumeLayout(false));
    control.ResumeLayout(false);
  }

  private void ScaleMainForm(float scaleFactor)
  {
    if (!RescaleMainForm) return;

    Size = new Size(
      (int)(m_formSize.Width * scaleFactor),
      (int)(m_formSize.Height * scaleFactor));

    if (m_formMinSize != Size.Empty)
    {
      MinimumSize = new Size(
        (int)(m_formMinSize.Width * scaleFactor),
        (int)(m_formMinSize.Height * scaleFactor));
    }

    if (m_formMaxSize != Size.Empty)
    {
      MaximumSize = new Size(
        (int)(m_formMaxSize.Width * scaleFactor),
        (int)(m_formMaxSize.Height * scaleFactor));
    }

    // The icon is replaced only above 1.2; a 32-pixel icon at 1.5 asks for 48 pixels. Any failure
    // keeps the old icon.
    if (Icon != null && scaleFactor > 1.2f)
    {
      try
      {
        Size iconSize = Icon.Size;
        Icon = new Icon(Icon, (int)(iconSize.Width * scaleFactor), (int)(iconSize.Height * scaleFactor));
      }
      catch { }
    }
  }

  /// <summary>
  /// Scales a control added after load, and everything below it, from sizes stored on the first
  /// call.
  /// </summary>
  public void ScaleControls(Control control)
  {
    if (!m_isInitialized) return;
    float scaleFactor = m_currentDpi / m_originalDpi;
    if (Math.Abs(scaleFactor - 1.0f) < 0.01f) return;
    // A control added after load has no stored defaults yet, so they are stored here: through
    // its parent with the control itself, or for its children alone when it has no parent.
    StoreDefaultConfig(control.Parent ?? control);
    // The control itself is scaled only if it was stored, which needs a parent.
    if (m_configStore.ContainsKey(control))
    {
      ApplyControlScaling(control, scaleFactor);
    }
    ScaleControls(control, scaleFactor);
  }

  private void ScaleControls(Control parent, float scaleFactor)
  {
    foreach (Control control in parent.Controls)
    {
      if (m_configStore.ContainsKey(control))
      {
        ApplyControlScaling(control, scaleFactor);
      }

      ApplyScaling(control, scaleFactor);

      if (control.HasChildren)
      {
        ScaleControls(control, scaleFactor);
      }
    }
  }

  /// <summary>
  /// Every value is the stored one times the factor, truncated: a location of (10, 20) at 1.5
  /// becomes (15, 30).
  /// </summary>
  private void ApplyControlScaling(Control control, float scaleFactor)
  {
    var config = m_configStore[control];

    control.Size = new Size(
      (int)(config.Size.Width * scaleFactor),
      (int)(config.Size.Height * scaleFactor));

    control.Location = new Point(
      (int)(config.Location.X * scaleFactor),
      (int)(config.Location.Y * scaleFactor));

    control.Margin = new Padding(
      (int)(config.Margin.Left * scaleFactor),
      (int)(config.Margin.Top * scaleFactor),
      (int)(config.Margin.Right * scaleFactor),
      (int)(config.Margin.Bottom * scaleFactor));

    control.Padding = new Padding(
      (int)(config.Padding.Left * scaleFactor),
      (int)(config.Padding.Top * scaleFactor),
      (int)(config.Padding.Right * scaleFactor),
      (int)(config.Padding.Bottom * scaleFactor));

    // An empty minimum or maximum means no limit and is left unset.
    if (config.MinimumSize != Size.Empty)
    {
      control.MinimumSize = new Size(
        (int)(config.MinimumSize.Width * scaleFactor),
        (int)(config.MinimumSize.Height * scaleFactor));
    }

    if (config.MaximumSize != Size.Empty)
    {
      control.MaximumSize = new Size(
        (int)(config.MaximumSize.Width * scaleFactor),
        (int)(config.MaximumSize.Height * scaleFactor));
    }

    if (config.Font != null)
    {
      float scaledFontSize = config.Font.Size * scaleFactor;
      control.Font?.Dispose();
      control.Font = new Font(
        config.Font.FontFamily,
        scaledFontSize,
        config.Font.Style);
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

  private void InitializeComponent() { }

  public bool RescaleMainForm
  {
    get => m_RescaleMainForm;
    set => m_RescaleMainForm = value;
  }

  private class ControlConfig
  {
    public Size Size { get; set; }
    public Point Location { get; set; }
    public Padding Margin { get; set; }
    public Padding Padding { get; set; }
    public Size MinimumSize { get; set; }
    public Size MaximumSize { get; set; }
    public Font Font { get; set; }
  }
}
