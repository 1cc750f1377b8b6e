// Stand-in for DevExpress XtraEditors.Controls' ImageComboBoxItem: a (description, value) item of an image combo box.
using System;
using System.Collections;

namespace DevExpress.XtraEditors.Controls
{
  public class ImageComboBoxItem
  {
    public ImageComboBoxItem() { }
    public ImageComboBoxItem(string aDescription, object aValue) : this(aDescription, aValue, -1) { }
    public ImageComboBoxItem(string aDescription, object aValue, int aImageIndex) { Description = aDescription; Value = aValue; ImageIndex = aImageIndex; }
    public string Description { get; set; }
    public object Value { get; set; }
    public int ImageIndex { get; set; } = -1;
    public override string ToString() { return Description ?? Convert.ToString(Value); }
  }
}
