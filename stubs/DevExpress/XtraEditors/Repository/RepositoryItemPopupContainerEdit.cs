// Stand-in for DevExpress XtraEditors.Repository's RepositoryItemPopupContainerEdit: the panel a PopupContainerEdit opens.
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;

namespace DevExpress.XtraEditors.Repository
{
  public class RepositoryItemPopupContainerEdit : RepositoryItemPopupBase
  {
    public PopupContainerControl PopupControl { get; set; }
    public bool ShowPopupCloseButton { get; set; } = true;
    public bool PopupSizeable { get; set; } = true;
  }
}
