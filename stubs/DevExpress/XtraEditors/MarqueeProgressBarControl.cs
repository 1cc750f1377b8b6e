// Stand-in for DevExpress XtraEditors' MarqueeProgressBarControl: a WinForms marquee ProgressBar that animates while shown.
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
  public class MarqueeProgressBarControl : BaseProgressBarControl
  {
    public MarqueeProgressBarControl() { FBar.Style = ProgressBarStyle.Marquee; FBar.MarqueeAnimationSpeed = 100; }
    public new RepositoryItemMarqueeProgressBar Properties { get { return (RepositoryItemMarqueeProgressBar)base.Properties; } }
    protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemMarqueeProgressBar(); }

    /// <summary>The bar animates only while it is shown.</summary>
    protected override void OnVisibleChanged(EventArgs e)
    {
      base.OnVisibleChanged(e);
      FBar.MarqueeAnimationSpeed = Visible ? Math.Max(1, Properties.MarqueeAnimationSpeed) : 0;
    }
  }
}
