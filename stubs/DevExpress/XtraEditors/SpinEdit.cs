// Stand-in for DevExpress XtraEditors' SpinEdit: a WinForms NumericUpDown bounded by Properties.MinValue/MaxValue.
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
  public class BaseSpinEdit : BaseEdit
  {
  }

  public class SpinEdit : BaseSpinEdit
  {
    private readonly NumericUpDown FSpin = new NumericUpDown { Minimum = decimal.MinValue, Maximum = decimal.MaxValue };

    public SpinEdit()
    {
      SetInnerControl(FSpin);
      FSpin.ValueChanged += (s, e) => SetEditValueFromInner(FSpin.Value);
      // A typed number is the value at once, as the arrows make it: Tab or Return in a drop-down may not validate the box.
      FSpin.TextChanged += (s, e) => { decimal lTyped; if (decimal.TryParse(FSpin.Text, out lTyped)) SetEditValueFromInner(lTyped); };
      base.EditValue = 0m;
      Size = new Size(100, 20);
      OnPropertiesChanged();
    }

    public new RepositoryItemSpinEdit Properties { get { return (RepositoryItemSpinEdit)base.Properties; } }
    protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemSpinEdit(); }

    public decimal Value { get { return Convert.ToDecimal(EditValue ?? 0m); } set { EditValue = value; } }

    public override object EditValue
    {
      get { return base.EditValue; }
      set { base.EditValue = value == null || value is DBNull ? 0m : Clamp(Convert.ToDecimal(value)); }
    }

    public override string Text { get { return FSpin.Text; } set { decimal lValue; if (decimal.TryParse(value, out lValue)) Value = lValue; } }
    public override void SelectAll() { FSpin.Select(0, FSpin.Text.Length); }

    private decimal Clamp(decimal aValue)
    {
      if (Properties.MinValue == 0 && Properties.MaxValue == 0) return aValue;
      return Math.Min(Math.Max(aValue, Properties.MinValue), Math.Max(Properties.MinValue, Properties.MaxValue));
    }

    protected override void UpdateDisplay()
    {
      if (IsUpdatingFromInner) return;
      var lValue = Value;
      if (lValue < FSpin.Minimum) lValue = FSpin.Minimum;
      if (lValue > FSpin.Maximum) lValue = FSpin.Maximum;
      if (FSpin.Value != lValue) FSpin.Value = lValue;
    }

    protected override void OnPropertiesChanged()
    {
      var lUnbounded = Properties.MinValue == 0 && Properties.MaxValue == 0;
      FSpin.Minimum = decimal.MinValue;
      FSpin.Maximum = lUnbounded ? decimal.MaxValue : Math.Max(Properties.MinValue, Properties.MaxValue);
      FSpin.Minimum = lUnbounded ? decimal.MinValue : Properties.MinValue;
      // With IsFloatValue false the stub only hides the decimals: a typed 2.5 still parses in the
      // TextChanged handler and becomes the EditValue. A DevExpress SpinEdit set this way accepts
      // whole numbers only.
      FSpin.DecimalPlaces = Properties.IsFloatValue ? 2 : 0;
      FSpin.Increment = Properties.Increment;
      FSpin.ReadOnly = Properties.ReadOnly;
      FSpin.BorderStyle = InnerBorderStyle;
      if (!lUnbounded) base.EditValue = Clamp(Value);
      base.OnPropertiesChanged();
    }
  }
}
