// Stand-in for Actipro's SyntaxEditor: a code editor; here a multi-line, unwrapped, monospaced WinForms text box.
using System.Drawing;
using System.Windows.Forms;

namespace ActiproSoftware.SyntaxEditor
{
  public class SyntaxEditor : TextBox
  {
    public SyntaxEditor()
    {
      Multiline = true;
      WordWrap = false;
      AcceptsTab = true;
      AcceptsReturn = true;
      ScrollBars = ScrollBars.Both;
      Font = new Font(FontFamily.GenericMonospace, 9f);
    }
  }
}
