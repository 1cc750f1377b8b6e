// Stand-in for DevExpress XtraEditors' LookUpEditBase: lists the DataSource rows by DisplayMember; EditValue is the ValueMember.
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
  public class LookUpEditBase : PopupBaseEdit
  {
    private object FChosenKey;
    private bool FChosen;

    public LookUpEditBase() { Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor; }
    public new RepositoryItemLookUpEditBase Properties { get { return (RepositoryItemLookUpEditBase)base.Properties; } }
    protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemLookUpEditBase(); }
    protected override bool IsTextDriven { get { return false; } }
    protected override bool OpensOnTextClick { get { return true; } }

    /// <summary>
    /// The drop-down here is a one-column ListBox of display texts, as wide as the editor, while
    /// the DevExpress look-up shows its columns in a grid with column headers.
    /// </summary>
    protected override Control CreatePopupContent()
    {
      var lItems = Properties.GetItems();
      var lList = new ListBox { BorderStyle = BorderStyle.FixedSingle, IntegralHeight = false, Font = Font };
      int lSelected = -1;
      for (int i = 0; i < lItems.Count; i++)
      {
        lList.Items.Add(lItems[i].Value);
        if (RepositoryItemLookUpEditBase.ValuesEqual(lItems[i].Key, EditValue)) lSelected = i;
      }
      lList.SelectedIndex = lSelected;
      var lRows = Math.Max(1, Math.Min(lItems.Count, DropDownRows));
      lList.Size = new Size(Width, lRows * lList.ItemHeight + 4);
      Action lChoose = () =>
      {
        var lIndex = lList.SelectedIndex;
        FChosen = lIndex >= 0 && lIndex < lItems.Count;
        if (FChosen) FChosenKey = lItems[lIndex].Key;
        ClosePopup();
      };
      lList.MouseClick += (s, e) => lChoose();
      lList.KeyDown += (s, e) => { if (e.KeyCode == Keys.Enter) lChoose(); };
      return lList;
    }

    protected virtual int DropDownRows { get { return 7; } }

    /// <summary>The row picked in the drop-down becomes EditValue as it closes, before Closed is raised, as the look-up does.</summary>
    protected override void OnPopupClosed(DevExpress.XtraEditors.Controls.PopupCloseMode aMode)
    {
      if (FChosen) EditValue = FChosenKey;
      FChosen = false;
      base.OnPopupClosed(aMode);
    }

    /// <summary>The data source row whose ValueMember equals aValue, or null.</summary>
    public object GetDataSourceRowByKeyValue(object aValue)
    {
      foreach (var lRow in Data.ListSourceHelper.GetRows(Properties.DataSource))
      {
        var lKey = string.IsNullOrEmpty(Properties.ValueMember) ? lRow : Data.ListSourceHelper.GetValue(lRow, Properties.ValueMember);
        if (RepositoryItemLookUpEditBase.ValuesEqual(lKey, aValue)) return lRow;
      }
      return null;
    }
  }
}
