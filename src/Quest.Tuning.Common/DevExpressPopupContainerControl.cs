using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace Quest.Tuning.Common
{
  /// <summary>
  /// A popup panel that can also show itself without an editor (Show): at a point of its parent, in a drop-down
  /// with an optional close button and size grip. Without a close button it is a hover popup its owner closes
  /// (ClosePopupByOwnerEdit); with one, a click outside closes it too. Closing a self-shown popup raises
  /// EmptyEditClosed.
  /// </summary>
  public class DevExpressPopupContainerControl : PopupContainerControl
  {
    private const int cBarHeight = 14;
    private ToolStripDropDown FPopup;
    private ToolStripDropDown FDropDown;
    private Panel FFrame;
    private Control FHome;
    private Size FPopupFormSize;

    public DevExpressPopupContainerControl()
    {
      PopupSizeable = true;
      ShowPopupCloseButton = true;
    }

    public DevExpressPopupContainerControl(IContainer aContainer)
      : this()
    {
      if (aContainer != null)
        aContainer.Add(this);
    }

    /// <summary>
    /// The popup is at least as wide as the editor that opens it.
    /// </summary>
    public bool AutoSetPopupFormMinWidth { get; set; }
    public Size PopupFormMinSize { get; set; }
    public bool PopupSizeable { get; set; }
    public bool ShowPopupCloseButton { get; set; }

    public Size PopupFormSize
    {
      get { return FPopupFormSize; }
      set
      {
        FPopupFormSize = value;
        if (!value.IsEmpty)
          Size = value;
      }
    }

    public event ClosedEventHandler EmptyEditClosed;

    /// <summary>
    /// Shows the panel in a drop-down whose top left corner is aLocation in the parent's client coordinates.
    /// </summary>
    public void Show(Point aLocation)
    {
      ClosePopupByOwnerEdit();
      if (FHome == null)
        FHome = Parent;
      Point lScreen = FHome != null ? FHome.PointToScreen(aLocation) : aLocation;
      Size lSize = !FPopupFormSize.IsEmpty ? FPopupFormSize : Size;
      lSize = new Size(Math.Max(lSize.Width, PopupFormMinSize.Width), Math.Max(lSize.Height, PopupFormMinSize.Height));
      bool lBar = ShowPopupCloseButton || PopupSizeable;

      // The frame keeps the panel's font (the drop-down's own is larger) and has its window before the panel goes in:
      // Mono does not move a panel's window into a frame whose window comes later, and the popup showed empty.
      Panel lFrame = new Panel { Size = new Size(lSize.Width, lSize.Height + (lBar ? cBarHeight : 0)), Padding = Padding.Empty, BackColor = BackColor, Font = Font };
      if (Parent != null)
        Parent.Controls.Remove(this);
      Dock = DockStyle.Fill;
      lFrame.CreateControl();
      lFrame.Controls.Add(this);
      if (lBar)
        lFrame.Controls.Add(CreateBar(lFrame));

      // One drop-down per panel, reused: Mono keeps using a closed drop-down, so it is never disposed.
      if (FDropDown == null)
      {
        FDropDown = new ToolStripDropDown { Padding = Padding.Empty, AutoSize = true };
        FDropDown.Closed += (s, e) => PopupClosed(e.CloseReason);
      }
      FDropDown.AutoClose = lBar;
      FDropDown.Items.Clear();
      FDropDown.Items.Add(new ToolStripControlHost(lFrame) { Margin = Padding.Empty, Padding = Padding.Empty, AutoSize = false, Size = lFrame.Size });
      FFrame = lFrame;
      FPopup = FDropDown;
      InPopup = true;
      Visible = true;
      FDropDown.Show(lScreen);
    }

    /// <summary>
    /// Closes the popup, whether this panel shows itself or an editor shows it.
    /// </summary>
    public void ClosePopupByOwnerEdit()
    {
      if (FPopup != null)
        FPopup.Close(ToolStripDropDownCloseReason.CloseCalled);
      else if (OwnerEdit != null && OwnerEdit.IsPopupOpen)
        OwnerEdit.ClosePopup();
    }

    private Control CreateBar(Panel aFrame)
    {
      Panel lBar = new Panel { Dock = DockStyle.Bottom, Height = cBarHeight, BackColor = SystemColors.Control };
      if (ShowPopupCloseButton)
      {
        Label lClose = new Label { Text = "\u00D7", Dock = DockStyle.Left, Width = cBarHeight + 2, TextAlign = ContentAlignment.MiddleCenter, Cursor = Cursors.Hand };
        lClose.Click += (s, e) => ClosePopupByOwnerEdit();
        lBar.Controls.Add(lClose);
      }
      if (PopupSizeable)
      {
        Label lGrip = new Label { Dock = DockStyle.Right, Width = cBarHeight, Cursor = Cursors.SizeNWSE };
        lGrip.Paint += (s, e) => ControlPaint.DrawSizeGrip(e.Graphics, lBar.BackColor, lGrip.ClientRectangle);
        Point lStart = Point.Empty;
        Size lStartSize = Size.Empty;
        lGrip.MouseDown += (s, e) => { lStart = Control.MousePosition; lStartSize = aFrame.Size; };
        lGrip.MouseMove += (s, e) =>
        {
          if (e.Button != MouseButtons.Left || FPopup == null)
            return;
          Point lNow = Control.MousePosition;
          Size lNew = new Size(Math.Max(PopupFormMinSize.Width, Math.Max(40, lStartSize.Width + lNow.X - lStart.X)),
            Math.Max(PopupFormMinSize.Height + cBarHeight, Math.Max(cBarHeight * 2, lStartSize.Height + lNow.Y - lStart.Y)));
          aFrame.Size = lNew;
          FPopup.Items[0].Size = lNew;
        };
        lBar.Controls.Add(lGrip);
      }
      return lBar;
    }

    private void PopupClosed(ToolStripDropDownCloseReason aReason)
    {
      if (FPopup == null)
        return;
      FPopup = null;
      Panel lFrame = FFrame;
      InPopup = false;
      BeginInvokeOrRun(() =>
      {
        // Shown again meanwhile: it already sits in the next popup's frame.
        if (Parent == lFrame)
        {
          lFrame.Controls.Remove(this);
          Dock = DockStyle.None;
          if (FHome != null && !FHome.IsDisposed)
            FHome.Controls.Add(this);
        }
        lFrame.Dispose();
      });
      if (EmptyEditClosed != null)
        EmptyEditClosed(this, new ClosedEventArgs(aReason == ToolStripDropDownCloseReason.CloseCalled ? PopupCloseMode.Normal : PopupCloseMode.Cancel));
    }

    private void BeginInvokeOrRun(Action aAction)
    {
      if (FHome != null && FHome.IsHandleCreated && !FHome.IsDisposed)
        FHome.BeginInvoke(aAction);
      else
        aAction();
    }
  }
}
