// Stand-in for DevExpress XtraTab's PageAppearance: the appearances of a tab page.
using System;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraTab
{
  public class PageAppearance
  {
    public PageAppearance() { PageClient.Changed += (s, e) => Changed?.Invoke(this, EventArgs.Empty); }
    internal event EventHandler Changed;
    public AppearanceObject Header { get; } = new AppearanceObject();
    public AppearanceObject HeaderActive { get; } = new AppearanceObject();
    public AppearanceObject PageClient { get; } = new AppearanceObject();
  }
}
