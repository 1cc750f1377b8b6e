// Stand-in for DevExpress XtraEditors' PopupContainerControl: a panel shown only inside its PopupContainerEdit's drop-down.
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
  public class PopupContainerControl : PanelControl
  {
    private bool FInPopup;

    public PopupContainerControl() { BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple; Visible = false; }

    /// <summary>The editor that has this panel open (or last had it open).</summary>
    public PopupContainerEdit OwnerEdit { get; internal set; }

    /// <summary>Where the designer put the panel; it goes back there (hidden) when the drop-down closes, so it is disposed with it.</summary>
    internal Control HomeParent { get; set; }

    protected internal bool InPopup
    {
      get { return FInPopup; }
      set { FInPopup = value; if (!value) Visible = false; }
    }

    /// <summary>The panel is only ever visible inside its editor's drop-down.</summary>
    protected override void SetVisibleCore(bool aValue) { base.SetVisibleCore(aValue && (FInPopup || DesignMode)); }
  }
}
