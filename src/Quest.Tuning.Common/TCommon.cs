using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace Quest.Tuning.Common
{
  public static class TCommon
  {
    private static Font FDefaultFont;
    private static Font FDefaultFontUnderline;

    public static Font DefaultFont
    {
      get { return FDefaultFont ?? (FDefaultFont = new Font("Tahoma", 8.25f)); }
    }

    public static Font DefaultFontUnderline
    {
      get { return FDefaultFontUnderline ?? (FDefaultFontUnderline = new Font(DefaultFont, FontStyle.Underline)); }
    }

    /// <summary>
    /// Disposes aControl's child controls and removes them.
    /// </summary>
    public static void DisposeChildControls(Control aControl)
    {
      foreach (Control lChild in aControl.Controls.Cast<Control>().ToList())
        lChild.Dispose();
      aControl.Controls.Clear();
    }

    public static IEnumerable<T> EnumValues<T>()
    {
      return Enum.GetValues(typeof(T)).Cast<T>();
    }

    /// <summary>
    /// True when aList is not null and holds at least one element.
    /// </summary>
    public static bool HasElement(this IEnumerable aList)
    {
      return aList != null && aList.GetEnumerator().MoveNext();
    }

    /// <summary>
    /// Sets aControl's height to what its text needs, wrapped at its width.
    /// </summary>
    public static void ManualAutosize(Control aControl)
    {
      Size lSize = TextRenderer.MeasureText(aControl.Text ?? string.Empty, aControl.Font, new Size(Math.Max(aControl.Width, 1), int.MaxValue), TextFormatFlags.WordBreak);
      aControl.Height = lSize.Height + aControl.Padding.Vertical;
    }

    /// <summary>
    /// The file's text; its encoding is taken from its byte order mark.
    /// </summary>
    public static string ReadAllText(string aFileName)
    {
      return File.ReadAllText(aFileName);
    }

    public static void SuspendLayoutCascade(Control aControl)
    {
      aControl.SuspendLayout();
      foreach (Control lChild in aControl.Controls)
        SuspendLayoutCascade(lChild);
    }

    public static void ResumeLayoutCascade(Control aControl)
    {
      foreach (Control lChild in aControl.Controls)
        ResumeLayoutCascade(lChild);
      aControl.ResumeLayout(true);
    }
  }
}
