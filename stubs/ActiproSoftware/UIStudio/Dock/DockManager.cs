// Stand-in for Actipro UIStudio Dock's DockManager: knows the tool windows of a host control, sizes docked
// containers from their windows' DockedSize, lets the innermost container fill the host, and saves/loads sizes.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using ActiproSoftware.UIStudio.TabStrip;

namespace ActiproSoftware.UIStudio.Dock
{
  public class DockManager : Component, ISupportInitialize
  {
    private readonly ToolWindowCollection FToolWindows = new ToolWindowCollection();
    private bool FInitializing;

    public DockManager()
    {
    }

    public DockManager(IContainer aContainer) : this()
    {
      if (aContainer != null)
        aContainer.Add(this);
    }

    public Control HostContainerControl { get; set; }
    public DocumentMdiStyle DocumentMdiStyle { get; set; }
    public FormWindowState DefaultMdiWindowState { get; set; }
    public DockRenderer DockRenderer { get; set; }
    public TabStripRenderer TabbedMdiContainerTabStripRenderer { get; set; }
    public TabStripRenderer ToolWindowContainerTabStripRenderer { get; set; }

    public ToolWindowCollection ToolWindows
    {
      get { return FToolWindows; }
    }

    internal void Register(DockableWindow aWindow)
    {
      if (aWindow is ToolWindow)
        FToolWindows.Add((ToolWindow)aWindow);
    }

    internal void Unregister(DockableWindow aWindow)
    {
      if (aWindow is ToolWindow)
        FToolWindows.Remove((ToolWindow)aWindow);
    }

    public void BeginInit()
    {
      FInitializing = true;
    }

    public void EndInit()
    {
      FInitializing = false;
      ArrangeHost();
    }

    /// <summary>
    /// Fills each container with its tool windows, gives each edge-docked container the docked size of its first
    /// tool window and makes sure one container fills what is left: the one WinForms lays out last, when none is
    /// docked Fill already.
    /// </summary>
    public void ArrangeHost()
    {
      if (FInitializing || HostContainerControl == null)
        return;
      Control lHost = HostContainerControl;
      List<ToolWindowContainer> lContainers = lHost.Controls.OfType<ToolWindowContainer>().ToList();
      if (lContainers.Count == 0)
        return;
      foreach (ToolWindowContainer lContainer in lContainers)
      {
        foreach (ToolWindow lWindow in lContainer.ToolWindows)
          lWindow.Dock = DockStyle.Fill;
        ApplyDockedSize(lContainer);
      }
      if (!lContainers.Any(c => c.Dock == DockStyle.Fill))
        lContainers.OrderBy(c => lHost.Controls.GetChildIndex(c)).First().Dock = DockStyle.Fill;
      foreach (ToolWindowContainer lContainer in lContainers.Where(c => c.Dock == DockStyle.Fill))
        lContainer.BringToFront();
      lHost.PerformLayout();
    }

    private static void ApplyDockedSize(ToolWindowContainer aContainer)
    {
      ToolWindow lWindow = aContainer.ToolWindows.FirstOrDefault();
      if (lWindow == null || lWindow.DockedSize.IsEmpty)
        return;
      if (aContainer.Dock == DockStyle.Left || aContainer.Dock == DockStyle.Right)
        aContainer.Width = lWindow.DockedSize.Width;
      else if (aContainer.Dock == DockStyle.Top || aContainer.Dock == DockStyle.Bottom)
        aContainer.Height = lWindow.DockedSize.Height;
    }

    /// <summary>One line per tool window: key, then the width and height of its container.</summary>
    public string SaveToolWindowLayoutToString()
    {
      StringBuilder lText = new StringBuilder();
      foreach (ToolWindow lWindow in FToolWindows)
      {
        Control lContainer = lWindow.Parent ?? lWindow;
        lText.AppendFormat(CultureInfo.InvariantCulture, "{0}\t{1}\t{2}\n", lWindow.Key, lContainer.Width, lContainer.Height);
      }
      return lText.ToString();
    }

    /// <summary>Restores the container sizes written by SaveToolWindowLayoutToString; unknown keys are skipped.</summary>
    public void LoadToolWindowLayoutFromString(string aLayout)
    {
      if (string.IsNullOrEmpty(aLayout))
        return;
      foreach (string lLine in aLayout.Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries))
      {
        string[] lParts = lLine.Split('\t');
        int lWidth, lHeight;
        ToolWindow lWindow = lParts.Length == 3 ? FToolWindows[lParts[0]] : null;
        if (lWindow == null || !int.TryParse(lParts[1], NumberStyles.Integer, CultureInfo.InvariantCulture, out lWidth)
          || !int.TryParse(lParts[2], NumberStyles.Integer, CultureInfo.InvariantCulture, out lHeight))
          continue;
        lWindow.DockedSize = new System.Drawing.Size(lWidth, lHeight);
        ToolWindowContainer lContainer = lWindow.Parent as ToolWindowContainer;
        if (lContainer != null)
          ApplyDockedSize(lContainer);
      }
    }
  }
}
