// Stand-in for DevExpress XtraEditors' BaseButton/SimpleButton: a WinForms Button (so IButtonControl) with Appearance.
using System.Drawing;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;

namespace DevExpress.XtraEditors
{
  public class SimpleButton : BaseButton
  {
    public SimpleButton() { TextImageRelation = TextImageRelation.ImageBeforeText; }
    public ImageLocation ImageLocation { get; set; }
    public object ImageList { get; set; }
  }
}
