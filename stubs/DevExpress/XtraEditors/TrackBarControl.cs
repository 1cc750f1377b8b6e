// Stand-in for DevExpress XtraEditors' TrackBarControl: a WinForms TrackBar whose Value is the EditValue.
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
  public class TrackBarControl : BaseEdit
  {
    private readonly TrackBar FBar = new TrackBar { TickStyle = TickStyle.BottomRight };

    public TrackBarControl()
    {
      SetInnerControl(FBar);
      FBar.ValueChanged += (s, e) => SetEditValueFromInner(FBar.Value);
      base.EditValue = 0;
      Size = new Size(104, 45);
      OnPropertiesChanged();
    }

    public new RepositoryItemTrackBar Properties { get { return (RepositoryItemTrackBar)base.Properties; } }
    protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemTrackBar(); }
    public event EventHandler ValueChanged;

    public int Value { get { return Convert.ToInt32(EditValue ?? 0); } set { EditValue = value; } }

    public override object EditValue
    {
      get { return base.EditValue; }
      set { base.EditValue = Math.Min(Math.Max(value == null || value is DBNull ? 0 : Convert.ToInt32(value), Properties.Minimum), Properties.Maximum); }
    }

    protected override void OnEditValueChanged()
    {
      base.OnEditValueChanged();
      ValueChanged?.Invoke(this, EventArgs.Empty);
    }

    protected override void UpdateDisplay() { if (!IsUpdatingFromInner && FBar.Value != Value) FBar.Value = Math.Min(Math.Max(Value, FBar.Minimum), FBar.Maximum); }

    protected override void OnPropertiesChanged()
    {
      FBar.Minimum = Math.Min(Properties.Minimum, Properties.Maximum);
      FBar.Maximum = Properties.Maximum;
      FBar.LargeChange = Math.Max(1, Properties.LargeChange);
      FBar.SmallChange = Math.Max(1, Properties.SmallChange);
      FBar.Enabled = !Properties.ReadOnly && Enabled;
      base.OnPropertiesChanged();
    }
  }
}
