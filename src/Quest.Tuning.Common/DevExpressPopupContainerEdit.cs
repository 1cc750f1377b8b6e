using System;
using System.Drawing;
using DevExpress.XtraEditors;

namespace Quest.Tuning.Common
{
  /// <summary>
  /// The program's popup editor: its drop-down can be kept at least as wide as itself and take its own back colour.
  /// </summary>
  public class DevExpressPopupContainerEdit : PopupContainerEdit
  {
    public bool AutoSetPopupFormMinWidth { get; set; }

    /// <summary>
    /// The drop-down panel's background while it is open (empty: its own).
    /// </summary>
    public Color CustomPopupFormBackColor { get; set; }

    public override void ShowPopup()
    {
      PopupContainerControl lPanel = Properties.PopupControl;
      if (lPanel != null)
      {
        if (AutoSetPopupFormMinWidth && lPanel.Width < Width)
          lPanel.Width = Width;
        if (!CustomPopupFormBackColor.IsEmpty)
          lPanel.BackColor = CustomPopupFormBackColor;
      }
      base.ShowPopup();
    }
  }
}
