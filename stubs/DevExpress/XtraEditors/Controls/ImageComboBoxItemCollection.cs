// Stand-in for DevExpress XtraEditors.Controls' ImageComboBoxItemCollection: the items of an image combo box.
using System;
using System.Collections;

namespace DevExpress.XtraEditors.Controls
{
  public class ImageComboBoxItemCollection : ComboBoxItemCollection
  {
    public new ImageComboBoxItem this[int aIndex] { get { return (ImageComboBoxItem)List[aIndex]; } set { List[aIndex] = value; } }

    public ImageComboBoxItem GetItem(object aValue)
    {
      foreach (object lItem in List)
      {
        var lImageItem = lItem as ImageComboBoxItem;
        if (lImageItem != null && object.Equals(lImageItem.Value, aValue)) return lImageItem;
      }
      return null;
    }

    public void AddEnum(Type aEnumType)
    {
      foreach (var lValue in Enum.GetValues(aEnumType)) Add(new ImageComboBoxItem(lValue.ToString(), lValue));
    }
  }
}
