// Stand-in for DevExpress XtraEditors.Controls' EditorButtonCollection: the buttons of a button editor.
using System;
using System.Collections;
using System.Drawing;
using DevExpress.Utils;

namespace DevExpress.XtraEditors.Controls
{
  public class EditorButtonCollection : CollectionBase
  {
    public event EventHandler Changed;
    public EditorButton this[int aIndex] { get { return (EditorButton)List[aIndex]; } }
    public int Add(EditorButton aButton) { return List.Add(aButton); }
    public void AddRange(EditorButton[] aButtons) { foreach (var lButton in aButtons) List.Add(lButton); }
    public int VisibleCount { get { int lCount = 0; foreach (EditorButton lButton in List) if (lButton.Visible) lCount++; return lCount; } }
    protected override void OnInsertComplete(int aIndex, object aValue) { Changed?.Invoke(this, EventArgs.Empty); }
    protected override void OnRemoveComplete(int aIndex, object aValue) { Changed?.Invoke(this, EventArgs.Empty); }
    protected override void OnClearComplete() { Changed?.Invoke(this, EventArgs.Empty); }
  }
}
