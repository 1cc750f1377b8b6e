// Stand-in for DevExpress XtraEditors.Repository's RepositoryItemSpinEdit: the bounds and number kind of a SpinEdit.
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;

namespace DevExpress.XtraEditors.Repository
{
  public class RepositoryItemSpinEdit : RepositoryItemBaseSpinEdit
  {
    private decimal FMinValue;
    private decimal FMaxValue;
    private bool FIsFloatValue = true;
    public decimal MinValue { get { return FMinValue; } set { FMinValue = value; OnPropertiesChanged(); } }
    public decimal MaxValue { get { return FMaxValue; } set { FMaxValue = value; OnPropertiesChanged(); } }
    public bool IsFloatValue { get { return FIsFloatValue; } set { FIsFloatValue = value; OnPropertiesChanged(); } }
    public decimal Increment { get; set; } = 1;
  }
}
