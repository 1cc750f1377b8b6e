// Stand-in for DevExpress XtraEditors' CheckEdit: a WinForms CheckBox showing Properties.Caption; Checked is the EditValue.
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
  public class BaseCheckEdit : BaseEdit
  {
  }

  public class CheckEdit : BaseCheckEdit
  {
    private readonly CheckBox FBox = new CheckBox { AutoSize = false, UseVisualStyleBackColor = true };

    public CheckEdit()
    {
      SetInnerControl(FBox);
      FBox.CheckedChanged += (s, e) => SetEditValueFromInner(FBox.Checked);
      base.EditValue = false;
      Size = new Size(75, 19);
      OnPropertiesChanged();
    }

    public new RepositoryItemCheckEdit Properties { get { return (RepositoryItemCheckEdit)base.Properties; } }
    protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemCheckEdit(); }
    public event EventHandler CheckedChanged;
    public event EventHandler CheckStateChanged;

    public bool Checked { get { return EditValue is bool && (bool)EditValue; } set { EditValue = value; } }
    public CheckState CheckState { get { return Checked ? CheckState.Checked : CheckState.Unchecked; } set { Checked = value != CheckState.Unchecked; } }

    public override object EditValue
    {
      get { return base.EditValue; }
      set { base.EditValue = value is bool ? value : value != null && !(value is DBNull) && Convert.ToBoolean(value); }
    }

    public override string Text { get { return Properties.Caption; } set { Properties.Caption = value; } }

    protected override void UpdateDisplay() { if (FBox.Checked != Checked) FBox.Checked = Checked; }

    protected override void OnEditValueChanged()
    {
      base.OnEditValueChanged();
      CheckedChanged?.Invoke(this, EventArgs.Empty);
      CheckStateChanged?.Invoke(this, EventArgs.Empty);
      Properties.RaiseCheckedChanged(this);
    }

    protected override void OnPropertiesChanged()
    {
      FBox.Text = Properties.Caption;
      FBox.AutoCheck = !Properties.ReadOnly;
      if (Properties.AutoWidth && IsHandleCreated) Width = CaptionWidth();
      base.OnPropertiesChanged();
    }

    protected override void OnHandleCreated(EventArgs e)
    {
      base.OnHandleCreated(e);
      if (Properties.AutoWidth) Width = CaptionWidth();
    }

    // The glyph and the caption; under Mono a box that does not size itself reports its own size as preferred.
    private int CaptionWidth() { return TextRenderer.MeasureText(FBox.Text, FBox.Font).Width + 24; }
  }
}
