using System;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using ActiproSoftware.UIStudio.Dock;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTreeList;
using Quest.Tuning.Preferences;

namespace Quest.Tuning.Common
{
  /// <summary>
  /// The fonts the user chose for areas of the program, kept in the settings file (section "CustomFont", an item per
  /// CustomFontUserType holding e.g. "Tahoma, 9pt"). An area without one keeps its designed fonts: GetFont gives null.
  /// A subscribed control, grid, tree or report gets the area's font when it subscribes (a control or form with
  /// UseCustomFont(CustomFontUserType, Font) through that method).
  /// </summary>
  public static class CustomFontUtil
  {
    private const string cSection = "CustomFont";
    private const float cDefaultSize = 8.25f;

    public static Font GetFont(CustomFontUserType aType)
    {
      string lText = TParaBase.GetValue(cSection, aType.ToString());
      if (string.IsNullOrEmpty(lText))
        return null;
      try
      {
        return new FontConverter().ConvertFromInvariantString(lText) as Font;
      }
      catch (Exception lException) when (lException is ArgumentException || lException is NotSupportedException || lException is FormatException)
      {
        return null;
      }
    }

    /// <summary>
    /// The area's font in bold, or null while the area has no font of its own.
    /// </summary>
    public static Font GetBoldFont(CustomFontUserType aType, object aControl)
    {
      Font lFont = GetFont(aType);
      return lFont == null ? null : new Font(lFont, lFont.Style | FontStyle.Bold);
    }

    public static void Subscribe(CustomFontUserType aType, object aTarget)
    {
      if (aTarget == null)
        return;
      Font lFont = GetFont(aType);
      if (lFont != null)
        Apply(aType, aTarget, lFont);
    }

    /// <summary>
    /// Nothing to release: the font is read from the settings and given once, when subscribing.
    /// </summary>
    public static void Unsubscribe(object aTarget)
    {
    }

    /// <summary>
    /// aFont (the area's font) at the size aBaseFont has in its place, as far as the area's font differs from the
    /// usual 8.25 pt: a 10 pt choice makes a 7 pt label 8.5 pt.
    /// </summary>
    public static void AdjustFontSizeByScale(CustomFontUserType aType, Font aBaseFont, ref Font aFont)
    {
      if (aFont == null || aBaseFont == null)
        return;
      float lSize = aBaseFont.SizeInPoints * aFont.SizeInPoints / cDefaultSize;
      aFont = new Font(aFont.FontFamily, Math.Max(1f, lSize), aFont.Style, GraphicsUnit.Point);
    }

    /// <summary>
    /// The dock manager's window captions (and what they hold) in aFont.
    /// </summary>
    public static void SetDockManagerFont(CustomFontUserType aType, Font aFont, DockManager aDock)
    {
      if (aFont == null || aDock == null)
        return;
      foreach (ToolWindow lWindow in aDock.ToolWindows)
      {
        Control lHolder = lWindow.Parent is ToolWindowContainer ? lWindow.Parent : lWindow;
        lHolder.Font = aFont;
      }
    }

    private static void Apply(CustomFontUserType aType, object aTarget, Font aFont)
    {
      Control lControl = aTarget as Control;
      if (lControl != null && lControl.IsDisposed)
        return;
      MethodInfo lUse = aTarget.GetType().GetMethod("UseCustomFont", new[] { typeof(CustomFontUserType), typeof(Font) });
      if (lUse != null)
      {
        lUse.Invoke(aTarget, new object[] { aType, aFont });
        return;
      }
      GridView lView = aTarget as GridView;
      if (lView != null)
      {
        lView.Appearance.Row.Font = aFont;
        lView.Appearance.HeaderPanel.Font = aFont;
        lView.LayoutChanged();
        return;
      }
      TreeList lTree = aTarget as TreeList;
      if (lTree != null)
      {
        lTree.Appearance.Row.Font = aFont;
        lTree.Font = aFont;
        return;
      }
      if (lControl != null)
        lControl.Font = aFont;
    }
  }
}
