// Stand-in for DevExpress XtraEditors' ImageComboBoxEdit: a combo box of (description, value) items; the value is the EditValue.
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
  public class ImageComboBoxEdit : ComboBoxEdit
  {
    public ImageComboBoxEdit() { Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor; }
    public new RepositoryItemImageComboBox Properties { get { return (RepositoryItemImageComboBox)base.Properties; } }
    protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemImageComboBox(); }
    protected override System.Collections.IList ItemList { get { return Properties.Items; } }
    protected override bool IsTextDriven { get { return false; } }

    protected override object ValueOfItem(object aItem)
    {
      var lItem = aItem as DevExpress.XtraEditors.Controls.ImageComboBoxItem;
      return lItem != null ? lItem.Value : aItem;
    }
  }
}
