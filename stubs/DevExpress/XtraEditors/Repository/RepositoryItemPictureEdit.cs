// Stand-in for DevExpress XtraEditors.Repository's RepositoryItemPictureEdit: the settings of a PictureEdit.
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;

namespace DevExpress.XtraEditors.Repository
{
  public class RepositoryItemPictureEdit : RepositoryItem
  {
    public bool ShowMenu { get; set; } = true;
    public double ZoomAccelerationFactor { get; set; } = 1;
    public System.Windows.Forms.PictureBoxSizeMode SizeMode { get; set; } = System.Windows.Forms.PictureBoxSizeMode.Normal;
  }
}
