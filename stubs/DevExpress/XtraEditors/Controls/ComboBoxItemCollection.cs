// Stand-in for DevExpress XtraEditors.Controls' ComboBoxItemCollection and ImageComboBoxItem(Collection): drop-down items.
using System;
using System.Collections;

namespace DevExpress.XtraEditors.Controls
{
  public class ComboBoxItemCollection : CollectionBase
  {
    public event EventHandler Changed;

    public object this[int aIndex] { get { return List[aIndex]; } set { List[aIndex] = value; } }
    public int Add(object aItem) { return List.Add(aItem); }
    public void AddRange(object[] aItems) { foreach (var lItem in aItems) List.Add(lItem); }
    public void AddRange(ICollection aItems) { foreach (var lItem in aItems) List.Add(lItem); }
    public int IndexOf(object aItem) { return List.IndexOf(aItem); }
    public bool Contains(object aItem) { return List.Contains(aItem); }
    public void Remove(object aItem) { List.Remove(aItem); }
    public void Insert(int aIndex, object aItem) { List.Insert(aIndex, aItem); }

    protected override void OnInsertComplete(int aIndex, object aValue) { OnChanged(); }
    protected override void OnRemoveComplete(int aIndex, object aValue) { OnChanged(); }
    protected override void OnSetComplete(int aIndex, object aOldValue, object aNewValue) { OnChanged(); }
    protected override void OnClearComplete() { OnChanged(); }
    protected void OnChanged() { Changed?.Invoke(this, EventArgs.Empty); }
  }
}
