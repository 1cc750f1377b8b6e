// Stand-in for DevExpress XtraEditors.Repository's RepositoryItemButtonEdit: the editor buttons and text edit style of a button editor.
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;

namespace DevExpress.XtraEditors.Repository
{
  public class RepositoryItemButtonEdit : RepositoryItemTextEdit
  {
    private TextEditStyles FTextEditStyle;
    public RepositoryItemButtonEdit() { Buttons.Changed += (s, e) => OnPropertiesChanged(); }
    public EditorButtonCollection Buttons { get; } = new EditorButtonCollection();
    public TextEditStyles TextEditStyle { get { return FTextEditStyle; } set { FTextEditStyle = value; OnPropertiesChanged(); } }
    public event ButtonPressedEventHandler ButtonClick;
    internal void RaiseButtonClick(object aSender, EditorButton aButton) { ButtonClick?.Invoke(aSender, new ButtonPressedEventArgs(aButton)); }
  }
}
