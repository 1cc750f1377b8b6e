// Stand-in for DevExpress XtraGrid.Views.BandedGrid's BandedGridView/AdvBandedGridView: a grid view with a band header row.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid.Views.BandedGrid
{
  public class BandedGridView : GridView
  {
    public BandedGridView() { Bands = new GridBandCollection(this); }

    public GridBandCollection Bands { get; }
    public new BandedGridColumnCollection Columns { get { return (BandedGridColumnCollection)base.Columns; } }
    public new BandedGridOptionsCustomization OptionsCustomization { get { return (BandedGridOptionsCustomization)base.OptionsCustomization; } }
    protected override GridColumnCollection CreateColumnCollection() { return new BandedGridColumnCollection(this); }
    protected override GridOptionsCustomization CreateOptionsCustomization() { return new BandedGridOptionsCustomization(); }
    protected override int BandPanelHeight { get { return OptionsView.ShowBands && Bands.Count > 0 ? RowFont.Height + 9 : 0; } }

    internal void BandsChanged() { LayoutChanged(); }

    private List<GridBand> VisibleBands() { return Bands.Where(b => b.Visible).OrderBy(b => b.VisibleIndex).ToList(); }

    /// <summary>Shown columns band by band; columns in no band follow in VisibleIndex order.</summary>
    public override List<GridColumn> VisibleColumns
    {
      get
      {
        var lResult = new List<GridColumn>();
        if (Bands.Count == 0) return base.VisibleColumns;
        var lShown = base.VisibleColumns;
        foreach (var lBand in VisibleBands())
          foreach (var lColumn in lShown.Where(c => (c as BandedGridColumn)?.OwnerBand == lBand).OrderBy(c => c.VisibleIndex)) lResult.Add(lColumn);
        foreach (var lColumn in lShown) if (!lResult.Contains(lColumn) && ((lColumn as BandedGridColumn)?.OwnerBand == null)) lResult.Add(lColumn);
        return lResult;
      }
    }

    /// <summary>
    /// Band headers are painted here as a flat panel in system colors with a one-pixel dark border
    /// around each band, whereas the DevExpress view paints them with its current skin or paint
    /// style.
    /// </summary>
    protected override void DrawBands(GraphicsCache aCache, ViewLayout aLayout)
    {
      if (aLayout.BandHeight == 0) return;
      var lGraphics = aCache.Graphics;
      using (var lBrush = new SolidBrush(SystemColors.Control)) lGraphics.FillRectangle(lBrush, new Rectangle(aLayout.Bounds.Left, aLayout.Bounds.Top, aLayout.Bounds.Width, aLayout.BandHeight));
      foreach (var lPair in BandBounds(aLayout))
      {
        var lRect = lPair.Value;
        ControlPaint_Border(lGraphics, lRect);
        var lAppearance = new AppearanceObject();
        lAppearance.Assign(lPair.Key.AppearanceHeader);
        if (lAppearance.TextOptions.HAlignment == HorzAlignment.Default) lAppearance.TextOptions.HAlignment = HorzAlignment.Center;
        lAppearance.DrawString(lGraphics, lPair.Key.Caption, Rectangle.Inflate(lRect, -3, 0), RowFont, SystemColors.ControlText);
      }
    }

    private static void ControlPaint_Border(Graphics aGraphics, Rectangle aRect)
    {
      aGraphics.DrawRectangle(SystemPens.ControlDark, aRect.Left, aRect.Top, aRect.Width - 1, aRect.Height - 1);
    }

    private List<KeyValuePair<GridBand, Rectangle>> BandBounds(ViewLayout aLayout)
    {
      var lResult = new List<KeyValuePair<GridBand, Rectangle>>();
      foreach (var lBand in VisibleBands())
      {
        var lCells = aLayout.Columns.Where(p => (p.Key as BandedGridColumn)?.OwnerBand == lBand).Select(p => p.Value).ToList();
        if (lCells.Count == 0) continue;
        var lLeft = lCells.Min(r => r.Left);
        var lRight = lCells.Max(r => r.Right);
        lResult.Add(new KeyValuePair<GridBand, Rectangle>(lBand, new Rectangle(lLeft, aLayout.Bounds.Top, lRight - lLeft, aLayout.BandHeight)));
      }
      return lResult;
    }

    protected override object BandAt(ViewLayout aLayout, Point aPoint)
    {
      foreach (var lPair in BandBounds(aLayout)) if (lPair.Value.Contains(aPoint)) return lPair.Key;
      return null;
    }
  }
}
