// Stand-in for DevExpress XtraGrid.Columns' OptionsColumn: per-column edit, sort and size options.
using System;
using System.ComponentModel;
using System.Text;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid.Columns
{
  public class OptionsColumn
  {
    public bool AllowEdit { get; set; } = true;
    public bool ReadOnly { get; set; }
    public bool AllowSort { get; set; } = true;
    public bool AllowSize { get; set; } = true;
    public bool AllowMove { get; set; } = true;
    public bool AllowFocus { get; set; } = true;
    public bool AllowGroup { get; set; } = true;
    public bool ShowInCustomizationForm { get; set; } = true;
    public bool FixedWidth { get; set; }
    public bool ShowCaption { get; set; } = true;
  }
}
