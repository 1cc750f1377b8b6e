using System.Drawing;

namespace Quest.Tuning.Common
{
  /// <summary>
  /// Base of the program's dialogs.
  /// </summary>
  public class BaseXtraForm : DevExpress.XtraEditors.XtraForm
  {
    /// <summary>
    /// The user's font for aType changed (see CustomFontUtil.Subscribe).
    /// </summary>
    public virtual void UseCustomFont(CustomFontUserType type, Font font)
    {
      if (font != null)
        Font = font;
    }
  }
}
