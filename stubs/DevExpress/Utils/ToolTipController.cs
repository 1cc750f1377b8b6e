// Stand-in for DevExpress Utils' ToolTipController: pops a WinForms tool tip at a screen point.
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Utils
{
  public class ToolTipController : Component
  {
    private ToolTip FToolTip;
    private Form FOwner;
    private string FShownText;

    public ToolTipController() { }
    public ToolTipController(IContainer aContainer) { aContainer?.Add(this); }

    public ToolTipType ToolTipType { get; set; }
    public int AutoPopDelay { get; set; } = 5000;
    public int InitialDelay { get; set; } = 500;

    public void ShowHint(string aText, Point aScreenLocation)
    {
      if (string.IsNullOrEmpty(aText)) { HideHint(); return; }
      var lOwner = Form.ActiveForm ?? (Application.OpenForms.Count > 0 ? Application.OpenForms[0] : null);
      if (lOwner == null) return;
      if (FToolTip != null && FOwner == lOwner && FShownText == aText) return;
      HideHint();
      FToolTip = new ToolTip();
      FOwner = lOwner;
      FShownText = aText;
      var lPoint = lOwner.PointToClient(new Point(aScreenLocation.X + 12, aScreenLocation.Y + 16));
      FToolTip.Show(aText, lOwner, lPoint, AutoPopDelay > 0 ? AutoPopDelay : 5000);
    }

    /// <summary>
    /// A super tip is shown as the text its ToString gives, in a plain WinForms tool tip, unlike
    /// DevExpress, which draws the super tip's own layout.
    /// </summary>
    public void ShowHint(SuperToolTip aTip, Point aScreenLocation) { ShowHint(aTip?.ToString(), aScreenLocation); }

    public void HideHint()
    {
      if (FToolTip == null) return;
      if (FOwner != null && !FOwner.IsDisposed) FToolTip.Hide(FOwner);
      FToolTip.Dispose();
      FToolTip = null;
      FOwner = null;
      FShownText = null;
    }

    protected override void Dispose(bool aDisposing)
    {
      if (aDisposing) HideHint();
      base.Dispose(aDisposing);
    }
  }
}
