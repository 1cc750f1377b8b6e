// Stand-in for DevExpress XtraEditors.Repository's RepositoryItemMemoEdit: the settings of a MemoEdit.
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;

namespace DevExpress.XtraEditors.Repository
{
  public class RepositoryItemMemoEdit : RepositoryItemTextEdit
  {
    public bool WordWrap { get; set; } = true;
  }
}
