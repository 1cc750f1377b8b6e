// Stand-in for DevExpress XtraEditors' PopupContainerEdit/PopupContainerControl: opens the given panel in a drop-down.
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
  public class PopupContainerEdit : PopupBaseEdit
  {
    public new RepositoryItemPopupContainerEdit Properties { get { return (RepositoryItemPopupContainerEdit)base.Properties; } }
    protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemPopupContainerEdit(); }
    protected override bool OpensOnTextClick { get { return true; } }
    protected override bool DisposePopupContent { get { return false; } }

    protected override Control CreatePopupContent()
    {
      var lControl = Properties.PopupControl;
      if (lControl == null) return null;
      lControl.OwnerEdit = this;
      lControl.InPopup = true;
      // It keeps the font it has on its page (the drop-down's own is larger) and sits at the drop-down's corner.
      if (lControl.Parent != null && !(lControl.Parent is ToolStrip)) { lControl.HomeParent = lControl.Parent; lControl.Font = lControl.Font; lControl.Parent.Controls.Remove(lControl); }
      lControl.Dock = DockStyle.None;
      lControl.Location = Point.Empty;
      lControl.Visible = true;
      return lControl;
    }

    protected override void OnPopupContentReleased(Control aContent)
    {
      var lControl = aContent as PopupContainerControl;
      if (lControl?.HomeParent != null && !lControl.HomeParent.IsDisposed) lControl.HomeParent.Controls.Add(lControl);
    }

    protected override void OnPopupClosed(DevExpress.XtraEditors.Controls.PopupCloseMode aMode)
    {
      if (Properties.PopupControl != null) Properties.PopupControl.InPopup = false;
      base.OnPopupClosed(aMode);
    }
  }
}
