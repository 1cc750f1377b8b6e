// Stand-in for DevExpress XtraEditors.Repository's RepositoryItemHyperLinkEdit: the settings of a HyperLinkEdit (start key, caption).
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;

namespace DevExpress.XtraEditors.Repository
{
  public class RepositoryItemHyperLinkEdit : RepositoryItemButtonEdit
  {
    public KeyShortcut StartKey { get; set; } = new KeyShortcut(System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Enter);
    public string Caption { get; set; } = "";
    public Color LinkColor { get; set; } = Color.Empty;
    public bool SingleClick { get; set; } = true;
  }
}
