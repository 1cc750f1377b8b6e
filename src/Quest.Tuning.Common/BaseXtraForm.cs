using System.Drawing;
using System.Windows.Forms;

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

    /// <summary>
    /// Hiding a dialog ends it, as closing does (under Mono a hidden dialog left its owner disabled). A dialog shown
    /// again starts with no result, as ShowDialog does on .NET (Mono keeps the last one, so the hide did not end it).
    /// </summary>
    protected override void SetVisibleCore(bool value)
    {
      if (value && Modal)
        DialogResult = DialogResult.None;
      if (!value && Modal && DialogResult == DialogResult.None)
        DialogResult = DialogResult.Cancel;
      else
        base.SetVisibleCore(value);
    }
  }
}
