// Stand-in for DevExpress XtraReports' XRRichText: prints formatted text; the stand-in prints its plain text
// (Text, or the text read out of its RTF).
using System.ComponentModel;
using System.Text.RegularExpressions;

namespace DevExpress.XtraReports.UI
{
  public class XRRichText : XRControl, ISupportInitialize
  {
    private string FRtf;
    private bool FTextSet;

    public string Rtf
    {
      get { return FRtf; }
      set
      {
        FRtf = value;
        FTextSet = false;
      }
    }

    public string SerializableRtfString
    {
      get { return Rtf; }
      set { Rtf = value; }
    }

    public override string Text
    {
      get { return FTextSet || string.IsNullOrEmpty(FRtf) ? base.Text : PlainText(FRtf); }
      set
      {
        base.Text = value;
        FTextSet = true;
      }
    }

    public bool WordWrap { get; set; } = true;

    protected internal override string GetPrintText()
    {
      return Text;
    }

    /// <summary>The text of an RTF string: groups such as the font table are dropped, \par becomes a new line.</summary>
    internal static string PlainText(string aRtf)
    {
      string lText = aRtf.Replace("\r", string.Empty).Replace("\n", string.Empty);
      lText = lText.Replace(@"\\", "\uE000").Replace(@"\{", "\uE001").Replace(@"\}", "\uE002");
      lText = Regex.Replace(lText, @"\{\\(\*|fonttbl|colortbl|stylesheet|info)[^{}]*(\{[^{}]*\}[^{}]*)*\}", string.Empty);
      lText = Regex.Replace(lText, @"\\(par|line)\b ?", "\n");
      lText = Regex.Replace(lText, @"\\'([0-9a-fA-F]{2})", m => ((char)System.Convert.ToInt32(m.Groups[1].Value, 16)).ToString());
      lText = Regex.Replace(lText, @"\\u(-?\d+) ?\??", m => ((char)(short)int.Parse(m.Groups[1].Value)).ToString());
      lText = Regex.Replace(lText, @"\\[a-zA-Z]+-?\d* ?", string.Empty).Replace("{", string.Empty).Replace("}", string.Empty);
      lText = lText.Replace("\uE000", "\\").Replace("\uE001", "{").Replace("\uE002", "}");
      return lText.Trim('\n');
    }

    public void BeginInit()
    {
    }

    public void EndInit()
    {
    }
  }
}
