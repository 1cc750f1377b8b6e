// Stand-in for DevExpress XtraTreeList's TreeListAppearanceCollection: the row appearances of a TreeList.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraTreeList
{
  public class TreeListAppearanceCollection
  {
    public AppearanceObject Row { get; } = new AppearanceObject();
    /// <summary>
    /// The stub's TreeList never reads EvenRow, FocusedRow or HeaderPanel.
    /// </summary>
    public AppearanceObject EvenRow { get; } = new AppearanceObject();
    public AppearanceObject FocusedRow { get; } = new AppearanceObject();
    public AppearanceObject HeaderPanel { get; } = new AppearanceObject();
  }
}
