// Stand-in for DevExpress Utils' KeyShortcut: a key combination an editor reacts to.
using System.Windows.Forms;

namespace DevExpress.Utils
{
  public class KeyShortcut
  {
    public KeyShortcut() : this(Keys.None) { }
    public KeyShortcut(Keys aKey) { Key = aKey; }
    public Keys Key { get; }
    public bool IsExist { get { return Key != Keys.None; } }
    public static readonly KeyShortcut Empty = new KeyShortcut();
    public override string ToString() { return Key.ToString(); }
  }
}
