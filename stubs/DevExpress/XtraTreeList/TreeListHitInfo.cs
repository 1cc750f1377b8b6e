// Stand-in for DevExpress XtraTreeList's TreeListHitInfo: what lies under a point of a TreeList.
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
  public class TreeListHitInfo
  {
    public TreeListHitInfo(TreeListNode aNode) { Node = aNode; HitInfoType = aNode != null ? HitInfoType.Cell : HitInfoType.Empty; }
    public TreeListNode Node { get; }
    public HitInfoType HitInfoType { get; }
    public TreeListColumn Column { get; set; }
  }
}
