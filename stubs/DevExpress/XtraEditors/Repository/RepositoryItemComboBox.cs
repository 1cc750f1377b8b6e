// Stand-in for DevExpress XtraEditors.Repository's RepositoryItemComboBox: the item list of a ComboBoxEdit.
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;

namespace DevExpress.XtraEditors.Repository
{
  public class RepositoryItemComboBox : RepositoryItemPopupBase
  {
    public RepositoryItemComboBox() { Items.Changed += (s, e) => OnPropertiesChanged(); }
    public ComboBoxItemCollection Items { get; } = CreateItemCollection();
    public int DropDownRows { get; set; } = 7;
    /// <summary>
    /// Sorted is only stored in this stub, whereas in DevExpress it sorts the items.
    /// </summary>
    public bool Sorted { get; set; }
    private static ComboBoxItemCollection CreateItemCollection() { return new ComboBoxItemCollection(); }
  }
}
