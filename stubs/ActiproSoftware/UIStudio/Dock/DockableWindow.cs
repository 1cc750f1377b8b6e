// Stand-in for Actipro UIStudio Dock's DockableWindow: a scrollable panel with a small title bar showing its Text.
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ActiproSoftware.ComponentModel;
using ActiproSoftware.Drawing;

namespace ActiproSoftware.UIStudio.Dock
{
  public class DockableWindow : Panel
  {
    internal const int TitleHeight = 20;

    private DockManager FDockManager;
    private BackgroundFill FBackgroundFill;

    public DockableWindow()
    {
      Padding = new Padding(0, TitleHeight, 0, 0);
      SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true);
    }

    public DockManager DockManager
    {
      get { return FDockManager; }
      set
      {
        if (FDockManager != null)
          FDockManager.Unregister(this);
        FDockManager = value;
        if (value != null)
          value.Register(this);
      }
    }

    /// <summary>The size the window takes when docked; the container takes its width or height from it.</summary>
    public Size DockedSize { get; set; }

    public string Key { get; set; }

    /// <summary>
    /// In this stub, CanClose, CanFloat and CanDockHostRight only store their values and no code
    /// here reads them, so they change nothing; in the library they decide whether the window may
    /// be closed, floated or docked.
    /// </summary>
    public DefaultableBoolean CanClose { get; set; }
    public DefaultableBoolean CanFloat { get; set; }
    public DefaultableBoolean CanDockHostRight { get; set; }

    public BackgroundFill BackgroundFill
    {
      get { return FBackgroundFill; }
      set
      {
        FBackgroundFill = value;
        if (value != null)
          BackColor = value.BaseColor;
      }
    }

    [Browsable(true)]
    public override string Text
    {
      get { return base.Text; }
      set
      {
        base.Text = value;
        Invalidate(new Rectangle(0, 0, Width, TitleHeight));
        ToolWindowContainer lContainer = Parent as ToolWindowContainer;
        if (lContainer != null)
          lContainer.RefreshTabs();
      }
    }

    protected override void OnPaint(PaintEventArgs e)
    {
      base.OnPaint(e);
      Rectangle lTitle = new Rectangle(0, 0, Width, TitleHeight);
      Font lFont = Font;
      if (FDockManager != null && FDockManager.DockRenderer != null && FDockManager.DockRenderer.DockContainerTitleBarFont != null)
        lFont = FDockManager.DockRenderer.DockContainerTitleBarFont;
      e.Graphics.FillRectangle(SystemBrushes.InactiveCaption, lTitle);
      lTitle.Inflate(-4, 0);
      TextRenderer.DrawText(e.Graphics, Text, lFont, lTitle, SystemColors.InactiveCaptionText,
        TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine | TextFormatFlags.EndEllipsis);
    }
  }
}
