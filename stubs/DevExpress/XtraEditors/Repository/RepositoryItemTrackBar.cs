// Stand-in for DevExpress XtraEditors.Repository's RepositoryItemTrackBar: the range and steps of a TrackBarControl.
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;

namespace DevExpress.XtraEditors.Repository
{
  public class RepositoryItemTrackBar : RepositoryItem
  {
    private int FMaximum = 10;
    private int FMinimum;
    private int FLargeChange = 5;
    private int FSmallChange = 1;
    public int Maximum { get { return FMaximum; } set { FMaximum = value; OnPropertiesChanged(); } }
    public int Minimum { get { return FMinimum; } set { FMinimum = value; OnPropertiesChanged(); } }
    public int LargeChange { get { return FLargeChange; } set { FLargeChange = value; OnPropertiesChanged(); } }
    public int SmallChange { get { return FSmallChange; } set { FSmallChange = value; OnPropertiesChanged(); } }
  }
}
