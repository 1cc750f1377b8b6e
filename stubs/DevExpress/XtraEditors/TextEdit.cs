// Stand-in for DevExpress XtraEditors' TextEdit and MemoEdit: a WinForms TextBox whose text is the EditValue.
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
  public class TextEdit : BaseEdit
  {
    public TextEdit()
    {
      var lBox = CreateTextBox();
      SetInnerControl(lBox);
      lBox.TextChanged += (s, e) => OnInnerTextChanged();
      Size = new Size(100, 20);
      OnPropertiesChanged();
    }

    public new RepositoryItemTextEdit Properties { get { return (RepositoryItemTextEdit)base.Properties; } }
    protected override Repository.RepositoryItem CreateRepositoryItem() { return new RepositoryItemTextEdit(); }
    protected TextBox TextBox { get { return (TextBox)InnerControl; } }
    protected virtual TextBox CreateTextBox() { return new TextBox(); }

    public override string Text
    {
      get { return TextBox != null ? TextBox.Text : base.Text; }
      set { if (TextBox != null) TextBox.Text = value ?? ""; else base.Text = value; }
    }

    public int SelectionStart { get { return TextBox.SelectionStart; } set { TextBox.SelectionStart = value; } }
    public int SelectionLength { get { return TextBox.SelectionLength; } set { TextBox.SelectionLength = value; } }
    public override void SelectAll() { TextBox.SelectAll(); }
    public void DeselectAll() { TextBox.DeselectAll(); }

    /// <summary>Typing changes EditValue and raises the control's TextChanged.</summary>
    protected virtual void OnInnerTextChanged()
    {
      if (IsTextDriven) SetEditValueFromInner(TextBox.Text);
      OnTextChanged(EventArgs.Empty);
    }

    /// <summary>Whether the text box's text is the value itself (false for list editors that show a display text).</summary>
    protected virtual bool IsTextDriven { get { return true; } }

    protected override void UpdateDisplay()
    {
      if (TextBox == null || IsUpdatingFromInner) return;
      var lText = IsTextDriven ? Convert.ToString(EditValue) ?? "" : GetDisplayText(EditValue);
      if (TextBox.Text != lText) TextBox.Text = lText;
    }

    protected override void OnPropertiesChanged()
    {
      if (TextBox == null) return;
      TextBox.ReadOnly = Properties.ReadOnly;
      TextBox.BorderStyle = InnerBorderStyle;
      // Setting PasswordChar back to '\0' keeps the old mask in this stub, while DevExpress then
      // shows plain text.
      if (Properties.PasswordChar != '\0') TextBox.PasswordChar = Properties.PasswordChar;
      // A MaxLength of 0 leaves the TextBox at its 32767-character default here, while DevExpress
      // treats 0 as no limit.
      if (Properties.MaxLength > 0) TextBox.MaxLength = Properties.MaxLength;
      base.OnPropertiesChanged();
    }
  }
}
