// Stand-in for DevExpress XtraGrid.Views.BandedGrid's GridBand and band collections: a captioned group of columns.
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using DevExpress.Utils;

namespace DevExpress.XtraGrid.Views.BandedGrid
{
  public class GridBand : Component
  {
    private string FCaption = "";
    private int FVisibleIndex;
    private bool FVisible = true;

    public GridBand() { Columns = new GridBandColumnCollection(this); }

    public BandedGridView View { get; internal set; }
    public string Name { get; set; }
    public GridBandColumnCollection Columns { get; }
    public AppearanceObject AppearanceHeader { get; } = new AppearanceObject();
    public object Tag { get; set; }
    public int Width { get; set; } = 75;
    public string Caption { get { return FCaption; } set { FCaption = value ?? ""; View?.LayoutChanged(); } }
    public int VisibleIndex { get { return FVisibleIndex; } set { FVisibleIndex = value; View?.BandsChanged(); } }
    public bool Visible { get { return FVisible; } set { FVisible = value; View?.BandsChanged(); } }
  }
}
