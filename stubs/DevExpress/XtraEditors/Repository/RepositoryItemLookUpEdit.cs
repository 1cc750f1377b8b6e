// Stand-in for DevExpress XtraEditors.Repository's RepositoryItemLookUpEdit: the columns and drop-down rows of a LookUpEdit.
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;

namespace DevExpress.XtraEditors.Repository
{
  public class RepositoryItemLookUpEdit : RepositoryItemLookUpEditBase
  {
    public LookUpColumnInfoCollection Columns { get; } = new LookUpColumnInfoCollection();
    public int DropDownRows { get; set; } = 7;
    public bool ShowHeader { get; set; } = true;
    public bool ShowFooter { get; set; } = true;
  }
}
