using System.Windows.Forms;

namespace Quest.Tuning.Common
{
  /// <summary>
  /// The program's main window; the start assigns it.
  /// </summary>
  public static class MainChildForm
  {
    public static Form Form;
  }
}
