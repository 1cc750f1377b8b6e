using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraTreeList;

namespace Quest.Tuning.Common
{
  /// <summary>
  /// The program's tree list; its context menu (PopupMenu) also opens from the keyboard (menu key, Shift+F10).
  /// </summary>
  public class DevExpressTreeList : TreeList
  {
    public DevExpressTreeList(IContainer c)
      : base(c)
    {
      if (c != null)
        c.Add(this);
    }

    public PopupMenu PopupMenu { get; set; }

    protected override void OnKeyDown(KeyEventArgs e)
    {
      base.OnKeyDown(e);
      if (PopupMenu != null && (e.KeyCode == Keys.Apps || (e.KeyCode == Keys.F10 && e.Shift)))
      {
        PopupMenu.ShowPopup(PointToScreen(new Point(Width / 3, Height / 3)));
        e.Handled = true;
      }
    }
  }
}
