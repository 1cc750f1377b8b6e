// Stand-in for DevExpress XtraEditors.Repository's RepositoryItemBaseProgressBar: the base settings of progress bars.
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;

namespace DevExpress.XtraEditors.Repository
{
  public class RepositoryItemBaseProgressBar : RepositoryItem
  {
    public bool ShowTitle { get; set; }
  }
}
