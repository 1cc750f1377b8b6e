// Stand-in for DevExpress XtraTreeList.Nodes' TreeListNode: one row of a TreeList holding its cell values and child nodes.
using System.Collections.Generic;

namespace DevExpress.XtraTreeList.Nodes
{
  public class TreeListNode
  {
    internal TreeListNode(TreeList aTreeList, object[] aValues, TreeListNode aParent)
    {
      TreeList = aTreeList;
      Values = aValues ?? new object[0];
      ParentNode = aParent;
    }

    public TreeList TreeList { get; }
    public TreeListNode ParentNode { get; }
    public List<TreeListNode> Nodes { get; } = new List<TreeListNode>();
    public object Tag { get; set; }
    /// <summary>
    /// New nodes start expanded here, while in DevExpress they start collapsed.
    /// </summary>
    public bool Expanded { get; set; } = true;
    public int Level { get { return ParentNode == null ? 0 : ParentNode.Level + 1; } }
    internal object[] Values { get; }

    public object GetValue(int aColumnIndex) { return aColumnIndex >= 0 && aColumnIndex < Values.Length ? Values[aColumnIndex] : null; }
    public object GetValue(Columns.TreeListColumn aColumn) { return aColumn == null ? null : GetValue(aColumn.AbsoluteIndex); }
    public string GetDisplayText(int aColumnIndex) { return System.Convert.ToString(GetValue(aColumnIndex)); }
  }
}
