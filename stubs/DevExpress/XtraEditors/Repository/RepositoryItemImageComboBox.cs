// Stand-in for DevExpress XtraEditors.Repository's RepositoryItemImageComboBox: the (description, value) items of an ImageComboBoxEdit.
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;

namespace DevExpress.XtraEditors.Repository
{
  public class RepositoryItemImageComboBox : RepositoryItemComboBox
  {
    public RepositoryItemImageComboBox() { Items.Changed += (s, e) => OnPropertiesChanged(); }
    public new ImageComboBoxItemCollection Items { get; } = new ImageComboBoxItemCollection();
    /// <summary>
    /// SmallImages is only stored here and no item images are drawn, whereas DevExpress draws them
    /// from it.
    /// </summary>
    public object SmallImages { get; set; }

    public override string GetDisplayText(object aValue)
    {
      var lItem = Items.GetItem(aValue);
      return lItem != null ? lItem.Description : base.GetDisplayText(aValue);
    }
  }
}
