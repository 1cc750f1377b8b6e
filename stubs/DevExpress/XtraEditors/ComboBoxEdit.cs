// Stand-in for DevExpress XtraEditors' ComboBoxEdit: a popup editor listing Properties.Items; the chosen item is the EditValue.
using System;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
  public class ComboBoxEdit : PopupBaseEdit
  {
    private int FLastIndex = -1;

    public new RepositoryItemComboBox Properties { get { return (RepositoryItemComboBox)base.Properties; } }
    protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemComboBox(); }

    public event EventHandler SelectedIndexChanged;
    public event EventHandler SelectedValueChanged;

    protected virtual System.Collections.IList ItemList { get { return Properties.Items; } }

    /// <summary>The value an item stands for (the item itself in a plain combo box).</summary>
    protected virtual object ValueOfItem(object aItem) { return aItem; }

    public int SelectedIndex
    {
      get
      {
        var lItems = ItemList;
        for (int i = 0; i < lItems.Count; i++) if (Equals(ValueOfItem(lItems[i]), EditValue)) return i;
        return -1;
      }
      set
      {
        var lItems = ItemList;
        EditValue = value >= 0 && value < lItems.Count ? ValueOfItem(lItems[value]) : null;
      }
    }

    public object SelectedItem
    {
      get { var lIndex = SelectedIndex; return lIndex >= 0 ? ItemList[lIndex] : null; }
      set { SelectedIndex = ItemList.IndexOf(value); }
    }

    protected override void OnEditValueChanged()
    {
      base.OnEditValueChanged();
      var lIndex = SelectedIndex;
      if (lIndex != FLastIndex)
      {
        FLastIndex = lIndex;
        SelectedIndexChanged?.Invoke(this, EventArgs.Empty);
        SelectedValueChanged?.Invoke(this, EventArgs.Empty);
      }
    }

    public override string GetDisplayText(object aValue)
    {
      foreach (var lItem in ItemList) if (Equals(ValueOfItem(lItem), aValue)) return base.GetDisplayText(aValue) is string lText && lText.Length > 0 ? lText : Convert.ToString(lItem);
      return base.GetDisplayText(aValue);
    }

    protected override Control CreatePopupContent()
    {
      var lList = new ListBox { BorderStyle = BorderStyle.FixedSingle, IntegralHeight = false, Font = Font };
      foreach (var lItem in ItemList) lList.Items.Add(base.GetDisplayText(ValueOfItem(lItem)) is string lText && lText.Length > 0 ? lText : Convert.ToString(lItem));
      lList.SelectedIndex = SelectedIndex;
      var lRows = Math.Max(1, Math.Min(ItemList.Count, Properties.DropDownRows > 0 ? Properties.DropDownRows : 7));
      var lWidest = lList.Items.Cast<object>().Select(i => TextRenderer.MeasureText(i.ToString(), lList.Font).Width + 8).DefaultIfEmpty(0).Max();
      lList.Size = new Size(Math.Max(Width, lWidest), lRows * lList.ItemHeight + 4);
      lList.MouseClick += (s, e) => ChooseFromList(lList);
      lList.KeyDown += (s, e) => { if (e.KeyCode == Keys.Enter) ChooseFromList(lList); };
      return lList;
    }

    private void ChooseFromList(ListBox aList)
    {
      var lIndex = aList.SelectedIndex;
      ClosePopup();
      if (lIndex >= 0) SelectedIndex = lIndex;
    }
  }
}
