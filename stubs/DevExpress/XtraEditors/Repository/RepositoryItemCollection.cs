// Stand-in for DevExpress XtraEditors.Repository's RepositoryItemCollection: the repository items a grid control owns.
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;

namespace DevExpress.XtraEditors.Repository
{
  public class RepositoryItemCollection : System.Collections.CollectionBase
  {
    public RepositoryItem this[int aIndex] { get { return (RepositoryItem)List[aIndex]; } }
    public int Add(RepositoryItem aItem) { return List.Add(aItem); }
    public void AddRange(RepositoryItem[] aItems) { foreach (var lItem in aItems) List.Add(lItem); }
  }
}
