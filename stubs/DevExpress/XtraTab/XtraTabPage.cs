// Stand-in for DevExpress XtraTab's XtraTabPage: a panel shown as one page of an XtraTabControl.
using System;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraTab
{
  public class XtraTabPage : Panel
  {
    private bool FPageEnabled = true;
    private bool FPageVisible = true;

    public XtraTabPage() { Appearance.PageClient.Changed += (s, e) => XtraEditors.BaseControl.ApplyAppearance(this, Appearance.PageClient); }

    public PageAppearance Appearance { get; } = new PageAppearance();
    public XtraTabControl TabControl { get { return Parent as XtraTabControl; } }
    /// <summary>
    /// The stub only stores Tooltip and never shows it, while DevExpress can show it as a hint over
    /// the page's header.
    /// </summary>
    public string Tooltip { get; set; }

    public bool PageEnabled
    {
      get { return FPageEnabled; }
      set { FPageEnabled = value; Enabled = value; TabControl?.Invalidate(); }
    }

    public bool PageVisible
    {
      get { return FPageVisible; }
      set { FPageVisible = value; TabControl?.PerformLayout(); TabControl?.Invalidate(); }
    }

    protected override void OnTextChanged(EventArgs e) { base.OnTextChanged(e); TabControl?.Invalidate(); }
  }

  public class TabPageChangedEventArgs : EventArgs
  {
    public TabPageChangedEventArgs(XtraTabPage aPrevPage, XtraTabPage aPage) { PrevPage = aPrevPage; Page = aPage; }
    public XtraTabPage PrevPage { get; }
    public XtraTabPage Page { get; }
  }

  public delegate void TabPageChangedEventHandler(object sender, TabPageChangedEventArgs e);

  public class TabPageChangingEventArgs : TabPageChangedEventArgs
  {
    public TabPageChangingEventArgs(XtraTabPage aPrevPage, XtraTabPage aPage) : base(aPrevPage, aPage) { }
    public bool Cancel { get; set; }
  }

  public delegate void TabPageChangingEventHandler(object sender, TabPageChangingEventArgs e);
}
