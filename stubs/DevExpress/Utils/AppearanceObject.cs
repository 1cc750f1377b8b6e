// Stand-in for DevExpress Utils' AppearanceObject: stores colours, font and text options that the controls apply.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using DevExpress.Utils.Drawing;

namespace DevExpress.Utils
{
  public class AppearanceObject : IDisposable
  {
    private Color FBackColor = Color.Empty;
    private Color FForeColor = Color.Empty;
    private Font FFont;

    public event EventHandler Changed;
    public AppearanceOptions Options { get; } = new AppearanceOptions();
    public TextOptions TextOptions { get; } = new TextOptions();
    public Color BackColor { get { return FBackColor; } set { FBackColor = value; Options.UseBackColor = true; OnChanged(); } }
    public Color BackColor2 { get; set; } = Color.Empty;
    public Color ForeColor { get { return FForeColor; } set { FForeColor = value; Options.UseForeColor = true; OnChanged(); } }
    public Color BorderColor { get; set; } = Color.Empty;
    public Font Font { get { return FFont; } set { FFont = value; Options.UseFont = true; OnChanged(); } }
    public LinearGradientMode GradientMode { get; set; }
    public int ImageIndex { get; set; } = -1;
    public object ImageList { get; set; }

    public bool HasBackColor { get { return !FBackColor.IsEmpty; } }
    public bool HasForeColor { get { return !FForeColor.IsEmpty; } }
    public bool HasFont { get { return FFont != null; } }

    public Font GetFont(Font aDefault) { return FFont ?? aDefault; }
    public Color GetForeColor(Color aDefault) { return FForeColor.IsEmpty ? aDefault : FForeColor; }
    public Color GetBackColor(Color aDefault) { return FBackColor.IsEmpty ? aDefault : FBackColor; }

    public SizeF CalcTextSize(Graphics g, string s, int width)
    {
      return g.MeasureString(s ?? "", GetFont(Control_DefaultFont), width);
    }

    public SizeF CalcTextSize(GraphicsCache cache, string s, int width)
    {
      return CalcTextSize(cache.Graphics, s, width);
    }

    public void Assign(AppearanceObject aSource)
    {
      if (aSource == null) return;
      // Only the colours, font, gradient and three of the text options are copied here, so
      // Options, BorderColor, BackColor2's companions such as VAlignment and the image settings
      // keep their old values, unlike DevExpress, whose Assign copies the whole appearance
      // including its Options.
      FBackColor = aSource.FBackColor; FForeColor = aSource.FForeColor; FFont = aSource.FFont;
      BackColor2 = aSource.BackColor2; GradientMode = aSource.GradientMode;
      TextOptions.HAlignment = aSource.TextOptions.HAlignment; TextOptions.WordWrap = aSource.TextOptions.WordWrap;
      TextOptions.Trimming = aSource.TextOptions.Trimming;
      OnChanged();
    }

    public void Reset()
    {
      // Reset clears the colours and font but leaves the Use flags in Options and the TextOptions
      // as they were, unlike DevExpress, whose Reset returns those to their defaults too.
      FBackColor = Color.Empty; FForeColor = Color.Empty; FFont = null; OnChanged();
    }

    internal static Font Control_DefaultFont { get { return System.Windows.Forms.Control.DefaultFont; } }

    /// <summary>Draws aText in aBounds with this appearance's colours, font and alignment.</summary>
    public void DrawString(Graphics g, string aText, Rectangle aBounds, Font aDefaultFont, Color aDefaultFore)
    {
      using (var lFormat = TextOptions.ToStringFormat())
      using (var lBrush = new SolidBrush(GetForeColor(aDefaultFore)))
      {
        var lFont = GetFont(aDefaultFont);
        var lText = aText ?? "";
        // libgdiplus trims no line it does not wrap, so a one-line text too wide for aBounds is cut here, to the longest
        // start that fits with the ellipsis after it.
        Func<string, bool> lFits = t => g.MeasureString(t, lFont, PointF.Empty, lFormat).Width <= aBounds.Width;
        if (lFormat.Trimming != StringTrimming.None && (lFormat.FormatFlags & StringFormatFlags.NoWrap) != 0 && !lFits(lText))
        {
          int lLow = 0, lHigh = lText.Length - 1;
          while (lLow < lHigh)
          {
            int lMid = (lLow + lHigh + 1) / 2;
            if (lFits(lText.Substring(0, lMid) + "\u2026")) lLow = lMid; else lHigh = lMid - 1;
          }
          lText = lText.Substring(0, lLow) + "\u2026";
        }
        g.DrawString(lText, lFont, lBrush, aBounds, lFormat);
      }
    }

    protected void OnChanged() { Changed?.Invoke(this, EventArgs.Empty); }
    public void Dispose() { }
  }

  public class AppearanceObjectEx : AppearanceObject
  {
  }

  public class SerializableAppearanceObject : AppearanceObject
  {
  }
}
