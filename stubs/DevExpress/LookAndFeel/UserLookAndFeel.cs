// Stand-in for DevExpress LookAndFeel's UserLookAndFeel: skin settings are stored only (plain WinForms look).
using System;

namespace DevExpress.LookAndFeel
{
  /// <summary>
  /// SetSkinStyle stores the name and raises StyleChanged on every call, even when the name is
  /// unchanged.
  /// </summary>
  public enum LookAndFeelStyle { Flat, UltraFlat, Style3D, Office2003, Skin }

  public class UserLookAndFeel
  {
    public static UserLookAndFeel Default { get; } = new UserLookAndFeel();
    public bool UseDefaultLookAndFeel { get; set; } = true;
    public LookAndFeelStyle Style { get; set; } = LookAndFeelStyle.Skin;
    public string SkinName { get; set; } = "";
    public bool UseWindowsXPTheme { get; set; }
    public event EventHandler StyleChanged;
    public void SetSkinStyle(string aSkinName) { SkinName = aSkinName; StyleChanged?.Invoke(this, EventArgs.Empty); }
  }
}
