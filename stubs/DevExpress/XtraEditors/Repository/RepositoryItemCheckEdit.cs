// Stand-in for DevExpress XtraEditors.Repository's RepositoryItemCheckEdit: the caption of a CheckEdit and the CheckedChanged of a grid check-box column.
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;

namespace DevExpress.XtraEditors.Repository
{
  public class RepositoryItemCheckEdit : RepositoryItem
  {
    private string FCaption = "";
    public string Caption { get { return FCaption; } set { FCaption = value ?? ""; OnPropertiesChanged(); } }
    public bool AutoWidth { get; set; }
    public event EventHandler CheckedChanged;
    internal void RaiseCheckedChanged(object aSender) { CheckedChanged?.Invoke(aSender, EventArgs.Empty); }
  }
}
