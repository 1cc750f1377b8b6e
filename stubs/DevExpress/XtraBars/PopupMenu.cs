// Stand-in for DevExpress XtraBars' PopupMenu: shows its linked bar items as a WinForms ContextMenuStrip.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraBars
{
  public class PopupMenu : PopupMenuBase, ISupportInitialize
  {
    public PopupMenu() { }
    public PopupMenu(IContainer aContainer) { aContainer?.Add(this); }
    public void BeginInit() { }
    public void EndInit() { }
  }
}
