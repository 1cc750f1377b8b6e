// Stand-in for DevExpress XtraGrid.Views.BandedGrid's AdvBandedGridView: a banded grid view (laid out like BandedGridView).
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
  public class AdvBandedGridView : BandedGridView
  {
  }
}
