// Stand-in for DevExpress XtraEditors' ProgressBarControl and MarqueeProgressBarControl: WinForms ProgressBars.
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
  public class ProgressBarControl : BaseProgressBarControl
  {
    public ProgressBarControl() { base.EditValue = 0; OnPropertiesChanged(); }
    public new RepositoryItemProgressBar Properties { get { return (RepositoryItemProgressBar)base.Properties; } }
    protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemProgressBar(); }

    public int Position { get { return Convert.ToInt32(EditValue ?? 0); } set { EditValue = value; } }

    public override object EditValue
    {
      get { return base.EditValue; }
      set { base.EditValue = Math.Min(Math.Max(value == null || value is DBNull ? 0 : Convert.ToInt32(value), Properties.Minimum), Properties.Maximum); }
    }

    public void Increment(int aValue) { Position += aValue; }
    /// <summary>
    /// PerformStep always adds 1 here, whereas DevExpress adds Properties.Step.
    /// </summary>
    public void PerformStep() { Position += 1; }

    protected override void UpdateDisplay() { FBar.Value = Math.Min(Math.Max(Position, FBar.Minimum), FBar.Maximum); }

    protected override void OnPropertiesChanged()
    {
      FBar.Minimum = Math.Min(Properties.Minimum, Properties.Maximum);
      FBar.Maximum = Properties.Maximum;
      base.OnPropertiesChanged();
    }
  }
}
