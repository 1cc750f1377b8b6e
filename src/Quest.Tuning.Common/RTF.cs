using System.Text;

namespace Quest.Tuning.Common
{
  /// <summary>
  /// Builds the RTF of the program's rich texts. A template's placeholders are written {0} or, inside real RTF,
  /// \{0\}; DevExpressRichTextEdit.RtfFormat/RtfFormatWithLink fill them in.
  /// </summary>
  public static class RTF
  {
    // Colour 1 is the text's black, colour 2 the highlight blue.
    private const string cHeader = @"{\rtf1\ansi\ansicpg1252\deff0{\fonttbl{\f0\fswiss\fcharset0 Tahoma;}}{\colortbl ;\red0\green0\blue0;\red0\green0\blue255;}\viewkind4\uc1\pard\cf1\f0\fs17 ";

    /// <summary>
    /// Plain text as RTF text: \, { and } escaped, line breaks as paragraphs, other than ASCII as \u.
    /// </summary>
    public static string RTFEscape(string a)
    {
      if (string.IsNullOrEmpty(a))
        return string.Empty;
      StringBuilder lRtf = new StringBuilder(a.Length + 16);
      for (int i = 0; i < a.Length; i++)
      {
        char c = a[i];
        if (c == '\\' || c == '{' || c == '}')
          lRtf.Append('\\').Append(c);
        else if (c == '\n')
          lRtf.Append(@"\par ");
        else if (c != '\r')
          AppendChar(lRtf, c);
      }
      return lRtf.ToString();
    }

    /// <summary>
    /// Text that may already hold RTF (escapes, \{0\} placeholders) made safe to embed: only line breaks and
    /// characters other than ASCII are encoded.
    /// </summary>
    internal static string EncodeText(string a)
    {
      if (string.IsNullOrEmpty(a))
        return string.Empty;
      StringBuilder lRtf = new StringBuilder(a.Length + 16);
      for (int i = 0; i < a.Length; i++)
      {
        char c = a[i];
        if (c == '\n')
          lRtf.Append(@"\par ");
        else if (c != '\r')
          AppendChar(lRtf, c);
      }
      return lRtf.ToString();
    }

    private static void AppendChar(StringBuilder aRtf, char c)
    {
      if (c < 0x80)
        aRtf.Append(c);
      else
        aRtf.Append(@"\u").Append((short)c).Append('?');
    }

    /// <summary>
    /// An error popup: {0} the title in bold, {1} the (escaped) message under it.
    /// </summary>
    public static string Template_Popup_Error
    {
      get { return cHeader + @"\b \{0\}\b0\par\sa60 \{1\}\par}"; }
    }

    /// <summary>
    /// One paragraph of text (with placeholders) as a whole RTF document in the program's font.
    /// </summary>
    public static string WrapInHeader(string a)
    {
      return cHeader + EncodeText(a) + "}";
    }

    /// <summary>
    /// As WrapInHeader, the placeholders aBlueIndexes name shown in blue.
    /// </summary>
    public static string WrapInHeaderBlackBlue(string a, params int[] aBlueIndexes)
    {
      string lText = EncodeText(a);
      if (aBlueIndexes != null)
        foreach (int lIndex in aBlueIndexes)
        {
          string lEscaped = @"\{" + lIndex + @"\}";
          string lPlain = "{" + lIndex + "}";
          if (lText.Contains(lEscaped))
            lText = lText.Replace(lEscaped, @"\cf2 " + lEscaped + @"\cf1 ");
          else
            lText = lText.Replace(lPlain, @"\cf2 " + lPlain + @"\cf1 ");
        }
      return cHeader + lText + "}";
    }
  }
}
