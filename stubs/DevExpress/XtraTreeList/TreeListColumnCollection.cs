// Stand-in for DevExpress XtraTreeList's TreeListColumnCollection: the columns of a TreeList.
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
  public class TreeListColumnCollection : CollectionBase, IEnumerable<TreeListColumn>
  {
    private readonly TreeList FOwner;
    public TreeListColumnCollection(TreeList aOwner) { FOwner = aOwner; }
    public TreeListColumn this[int aIndex] { get { return (TreeListColumn)List[aIndex]; } }
    public TreeListColumn this[string aFieldName] { get { foreach (TreeListColumn lColumn in List) if (lColumn.FieldName == aFieldName) return lColumn; return null; } }
    public int Add(TreeListColumn aColumn) { return List.Add(aColumn); }
    public TreeListColumn Add() { var lColumn = new TreeListColumn(); Add(lColumn); return lColumn; }
    public void AddRange(TreeListColumn[] aColumns) { foreach (var lColumn in aColumns) List.Add(lColumn); }
    public TreeListColumn ColumnByFieldName(string aFieldName) { return this[aFieldName]; }
    protected override void OnInsertComplete(int aIndex, object aValue) { Renumber(); }
    protected override void OnRemoveComplete(int aIndex, object aValue) { Renumber(); }

    private void Renumber()
    {
      for (int i = 0; i < List.Count; i++) ((TreeListColumn)List[i]).AbsoluteIndex = i;
      FOwner.RebuildColumns();
    }

    IEnumerator<TreeListColumn> IEnumerable<TreeListColumn>.GetEnumerator() { foreach (TreeListColumn lColumn in List) yield return lColumn; }
  }
}
