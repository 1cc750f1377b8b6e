// Stand-in for DevExpress XtraEditors.Repository's RepositoryItemProgressBar: the range of a ProgressBarControl.
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;

namespace DevExpress.XtraEditors.Repository
{
  public class RepositoryItemProgressBar : RepositoryItemBaseProgressBar
  {
    private int FMaximum = 100;
    private int FMinimum;
    public int Maximum { get { return FMaximum; } set { FMaximum = value; OnPropertiesChanged(); } }
    public int Minimum { get { return FMinimum; } set { FMinimum = value; OnPropertiesChanged(); } }
  }
}
