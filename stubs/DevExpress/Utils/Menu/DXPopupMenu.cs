// Stand-in for DevExpress Utils.Menu: the namespace is only imported by src/, so it holds one small menu type.
using System.Collections.Generic;

namespace DevExpress.Utils.Menu
{
  public class DXMenuItem
  {
    public string Caption { get; set; }
  }

  public class DXPopupMenu : DXMenuItem
  {
    public List<DXMenuItem> Items { get; } = new List<DXMenuItem>();
  }
}
