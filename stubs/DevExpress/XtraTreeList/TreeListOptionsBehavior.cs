// Stand-in for DevExpress XtraTreeList's TreeListOptionsBehavior: behaviour options of a TreeList.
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
  public class TreeListOptionsBehavior
  {
    public bool Editable { get; set; } = true;
  }
}
