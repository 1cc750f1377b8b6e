// Stand-in for DevExpress XtraBars' BarDockControls: the dock strips of a BarManager.
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

namespace DevExpress.XtraBars
{
  public class BarDockControls : CollectionBase
  {
    private readonly BarManager FManager;
    public BarDockControls(BarManager aManager) { FManager = aManager; }
    public BarDockControl this[int aIndex] { get { return (BarDockControl)List[aIndex]; } }
    public int Add(BarDockControl aControl) { aControl.Manager = FManager; return List.Add(aControl); }
  }
}
