// Stand-in for DevExpress XtraEditors' MemoEdit: a multi-line TextEdit.
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
  public class MemoEdit : TextEdit
  {
    public MemoEdit() { Size = new Size(100, 96); }
    public new RepositoryItemMemoEdit Properties { get { return (RepositoryItemMemoEdit)base.Properties; } }
    protected override Repository.RepositoryItem CreateRepositoryItem() { return new RepositoryItemMemoEdit(); }
    protected override TextBox CreateTextBox() { return new TextBox { AutoSize = false, Multiline = true, ScrollBars = ScrollBars.Vertical, AcceptsReturn = true }; }

    /// <summary>The multi-line box is laid out again once it exists (Mono sizes it to one line while it is created).</summary>
    protected override void OnHandleCreated(EventArgs e)
    {
      base.OnHandleCreated(e);
      BeginInvoke((Action)PerformLayout);
    }

    protected override void OnPropertiesChanged()
    {
      if (TextBox != null) TextBox.WordWrap = Properties.WordWrap;
      base.OnPropertiesChanged();
    }
  }
}
