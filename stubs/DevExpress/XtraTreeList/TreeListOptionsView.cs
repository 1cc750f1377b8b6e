// Stand-in for DevExpress XtraTreeList's TreeListOptionsView: display options of a TreeList (stored).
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
  public class TreeListOptionsView
  {
    /// <summary>
    /// The stub's TreeList reads only EnableAppearanceEvenRow, and the rest change nothing.
    /// </summary>
    public bool AutoWidth { get; set; } = true;
    public bool EnableAppearanceEvenRow { get; set; }
    public bool ShowIndicator { get; set; } = true;
    public bool ShowRoot { get; set; } = true;
    public bool ShowColumns { get; set; } = true;
    public bool ShowHorzLines { get; set; } = true;
    public bool ShowVertLines { get; set; } = true;
  }
}
