// Stand-in for DevExpress XtraEditors.Repository's RepositoryItemPopupBase: the drop-down settings shared by the popup editors.
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;

namespace DevExpress.XtraEditors.Repository
{
  public class RepositoryItemPopupBase : RepositoryItemButtonEdit
  {
    public Size PopupFormMinSize { get; set; }
    public Size PopupFormSize { get; set; }
    public AppearanceObject AppearanceDropDown { get; } = new AppearanceObject();
    public bool CloseOnLostFocus { get; set; } = true;
    public bool CloseOnOuterMouseClick { get; set; } = true;
    public KeyShortcut CloseUpKey { get; set; } = new KeyShortcut(System.Windows.Forms.Keys.F4);
    public bool ShowDropDown { get; set; } = true;
  }
}
