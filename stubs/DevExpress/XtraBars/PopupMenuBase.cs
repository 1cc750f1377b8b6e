// Stand-in for DevExpress XtraBars' PopupMenuBase: shows linked bar items as a WinForms ContextMenuStrip.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraBars
{
  public class PopupMenuBase : Component
  {
    private ContextMenuStrip FStrip;

    public string Name { get; set; }
    public BarManager Manager { get; set; }
    public LinksInfo LinksPersistInfo { get; } = new LinksInfo();
    public event CancelEventHandler BeforePopup;
    public event EventHandler Popup;
    public event EventHandler CloseUp;

    public bool Visible { get { return FStrip != null && FStrip.Visible; } }

    /// <summary>Shows the menu at aScreenPoint; its items raise ItemClick when clicked.</summary>
    public void ShowPopup(Point aScreenPoint)
    {
      var lArgs = new CancelEventArgs();
      BeforePopup?.Invoke(this, lArgs);
      if (lArgs.Cancel) return;
      HidePopup();
      // One strip is kept and refilled: Mono crashes when a closed drop-down is disposed.
      if (FStrip == null)
      {
        FStrip = new ContextMenuStrip();
        FStrip.Closed += (s, e) => CloseUp?.Invoke(this, EventArgs.Empty);
      }
      FStrip.Items.Clear();
      AddItems(FStrip.Items, LinksPersistInfo);
      if (FStrip.Items.Count == 0) return;
      Popup?.Invoke(this, EventArgs.Empty);
      FStrip.Show(aScreenPoint);
    }

    public void ShowPopup(BarManager aManager, Point aScreenPoint)
    {
      if (aManager != null) Manager = aManager;
      ShowPopup(aScreenPoint);
    }

    public void HidePopup()
    {
      if (FStrip != null && FStrip.Visible) FStrip.Close();
    }

    private void AddItems(ToolStripItemCollection aTarget, LinksInfo aLinks)
    {
      foreach (LinkPersistInfo lLink in aLinks)
      {
        var lItem = lLink.Item;
        if (lItem == null || !lItem.IsVisible) continue;
        if (lLink.BeginGroup && aTarget.Count > 0) aTarget.Add(new ToolStripSeparator());
        var lMenuItem = new ToolStripMenuItem(lItem.Caption) { Enabled = lItem.Enabled, Image = ImageOf(lItem) };
        var lContainer = lItem as BarCustomContainerItem;
        if (lContainer != null)
        {
          // The sub-menu's items are built here, before the container's Popup is raised on
          // opening, so links a Popup handler changes show only at the next ShowPopup, unlike
          // DevExpress, where they show in the sub-menu being opened.
          AddItems(lMenuItem.DropDownItems, lContainer.LinksPersistInfo);
          lMenuItem.DropDownOpening += (s, e) => lContainer.RaisePopup();
        }
        else
        {
          var lCheck = lItem as BarCheckItem;
          if (lCheck != null) lMenuItem.Checked = lCheck.Checked;
          var lBarLink = new BarItemLink(lItem) { BeginGroup = lLink.BeginGroup };
          lMenuItem.Click += (s, e) =>
          {
            lItem.PerformClick(lBarLink);
            Manager?.RaiseItemClick(lItem, lBarLink);
          };
        }
        aTarget.Add(lMenuItem);
      }
    }

    private Image ImageOf(BarItem aItem)
    {
      if (aItem.Glyph != null) return aItem.Glyph;
      var lImages = Manager?.Images as DevExpress.Utils.ImageCollection;
      return lImages?.Images.GetImage(aItem.ImageIndex);
    }
  }
}
