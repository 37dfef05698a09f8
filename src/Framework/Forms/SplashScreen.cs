using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

namespace Norletec.Framework.Forms;
/// <summary>
/// Borderless, topmost 500x300 image window that closes itself after Duration seconds. Only the
/// most recently created splash is kept in Instance.
/// </summary>
public class SplashScreen : Form
{
  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  private static SplashScreen Instance;
  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  private readonly int m_Duration;
  private PictureBox picSplash;
  private IContainer components = null;
  public SplashScreen(int duration)
  {
    InitializeComponent();
    Instance = this;
    m_Duration = duration;
    // The timer belongs to components, so disposing the form also disposes the timer.
    components = new Container();
    System.Windows.Forms.Timer timer = new Timer(components);
    // Seconds become milliseconds, e.g. 2 gives 2000. A duration of zero or less throws, because a
    // timer interval must be positive.
    timer.Interval = Duration * 1000;
    timer.Tick += Timer_Tick;
    timer.Enabled = true;
  }
  public int Duration
  {
    get => m_Duration;
  }
  public static void ShowSplashScreen(int duration = 2)
  {
    SplashScreen splash = new SplashScreen(duration);
    splash.Show();
  }
  public static void CloseSplashScreen()
  {
    Instance?.Close();
  }
  protected override void OnLoad(EventArgs e)
  {
    base.OnLoad(e);
    Point mainLocation = ThisProgram.MainForm.Location;
    Size mainSize = ThisProgram.MainForm.Size;
    int centerX = mainLocation.X + mainSize.Width / 2;
    int centerY = mainLocation.Y + mainSize.Height / 2;
    // Centres the splash over the main form rather than the screen. For example, a main form at
    // (100,100) sized 800x600 has its centre at (500,400), which puts the splash at (250,250).
    Location = new Point(centerX - Size.Width / 2, centerY - Size.Height / 2);
    Application.DoEvents();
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
    picSplash = new PictureBox();
    ((System.ComponentModel.ISupportInitialize)(picSplash)).BeginInit();
    SuspendLayout();
    // 
    // picSplash
    // 
    picSplash.Dock = DockStyle.Fill;
    picSplash.Image = Properties.Resources.ProgramSplashScreen;
    picSplash.Location = new Point(0, 0);
    picSplash.Margin = new Padding(0);
    picSplash.Name = "picSplash";
    picSplash.Size = new Size(500, 300);
    picSplash.TabIndex = 0;
    picSplash.TabStop = false;
    // 
    // SplashScreen
    // 
    AutoScaleMode = AutoScaleMode.Inherit;
    ClientSize = new Size(500, 300);
    Controls.Add(picSplash);
    FormBorderStyle = FormBorderStyle.None;
    MaximumSize = new Size(500, 300);
    MinimumSize = new Size(500, 300);
    Name = "SplashScreen";
    StartPosition = FormStartPosition.CenterScreen;
    Text = "SplashScreen";
    TopMost = true;
    ((System.ComponentModel.ISupportInitialize)(picSplash)).EndInit();
    ResumeLayout(false);
  }
  #region Event Handlers
  private void Timer_Tick(object sender, EventArgs e)
  {
    Close();
  }
  #endregion
}
