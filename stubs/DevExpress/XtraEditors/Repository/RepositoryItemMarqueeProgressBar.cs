// Stand-in for DevExpress XtraEditors.Repository's RepositoryItemMarqueeProgressBar: the settings of a MarqueeProgressBarControl.
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;

namespace DevExpress.XtraEditors.Repository
{
  public class RepositoryItemMarqueeProgressBar : RepositoryItemBaseProgressBar
  {
    public int MarqueeAnimationSpeed { get; set; } = 100;
  }
}
