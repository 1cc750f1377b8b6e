// Stand-in for DevExpress XtraEditors' SplitGroupPanel: one panel of a SplitContainerControl.
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraEditors
{
  public class SplitGroupPanel : GroupControl
  {
    public SplitGroupPanel() { ShowCaption = false; BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder; }
    public int MinSize { get; set; } = 10;
  }
}
