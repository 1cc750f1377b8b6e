using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace Quest.Tuning.Common
{
  /// <summary>
  /// A rich text box for the program's messages: its text comes from an RTF template whose placeholders are filled
  /// with values and links (RtfFormatWithLink); a click on a link raises LinkClicked with QLinkClickedEventArgs.
  /// It can fit its height to its text (AutoSizeMode).
  /// </summary>
  public class DevExpressRichTextEdit : RichTextBox
  {
    private const char cLinkStart = '\uE000';
    private const char cLinkEnd = '\uE001';

    private class TLink
    {
      public int Start;
      public int Length;
      public string Text;
      public string LinkID;
    }

    private readonly List<TLink> FLinks = new List<TLink>();
    private readonly List<RichEditLink> FPendingLinks = new List<RichEditLink>();
    private bool FFormatting;
    private bool FFitting;
    private bool FAllowFocus = true;
    private bool FTransparent;
    private int FDesignedHeight = -1;
    private RichEditAutoSizeMode FAutoSizeMode = RichEditAutoSizeMode.KeepSizeAndStackWhenSmaller;

    public DevExpressRichTextEdit()
    {
      DetectUrls = false;
      LinkFontSize = 17;
    }

    /// <summary>
    /// The links' font size in half points (RTF's \fs), e.g. 17 for 8.5 pt.
    /// </summary>
    public float LinkFontSize { get; set; }

    /// <summary>
    /// Pixels added below the text when the height follows it.
    /// </summary>
    public int RowHeightMargin { get; set; }

    public RichEditAutoSizeMode AutoSizeMode
    {
      get { return FAutoSizeMode; }
      set { FAutoSizeMode = value; FitHeight(); }
    }

    public bool AllowFocus
    {
      get { return FAllowFocus; }
      set { FAllowFocus = value; TabStop = value; }
    }

    /// <summary>
    /// Shows the parent's background instead of its own.
    /// </summary>
    public bool Transparent
    {
      get { return FTransparent; }
      set { FTransparent = value; TakeParentBackColor(); }
    }

    /// <summary>
    /// aTemplate with its placeholders {n} / \{n\} replaced by aArgs (text already RTF-escaped where needed).
    /// </summary>
    public static string RtfFormat(string aTemplate, params object[] aArgs)
    {
      return Fill(aTemplate, i => aArgs != null && i < aArgs.Length && aArgs[i] != null ? RTF.EncodeText(aArgs[i].ToString()) : null);
    }

    /// <summary>
    /// Shows aRtf with its placeholders replaced: a RichEditLink by its text as a link, anything else by its text.
    /// </summary>
    public void RtfFormatWithLink(string aRtf, params object[] aArgsAndLinks)
    {
      string lRtf = Fill(aRtf, i =>
      {
        if (aArgsAndLinks == null || i >= aArgsAndLinks.Length || aArgsAndLinks[i] == null)
          return null;
        RichEditLink lLink = aArgsAndLinks[i] as RichEditLink;
        if (lLink == null)
          return RTF.EncodeText(aArgsAndLinks[i].ToString());
        FPendingLinks.Add(lLink);
        string lSize = LinkFontSize > 0 ? @"\fs" + (int)Math.Round(LinkFontSize) : string.Empty;
        return @"\u" + unchecked((short)cLinkStart) + "?{\\ul" + lSize + " " + RTF.RTFEscape(lLink.Text) + @"}\u" + unchecked((short)cLinkEnd) + "?";
      });
      ShowWithLinks(lRtf);
    }

    /// <summary>
    /// As RtfFormatWithLink with five text values, which may hold any Unicode characters.
    /// </summary>
    public void RtfFormatWithLinkSupportUnicode(string aRtfTemplate, string a0, string a1, string a2, string a3, string a4)
    {
      string[] lArgs = { a0, a1, a2, a3, a4 };
      ShowWithLinks(Fill(aRtfTemplate, i => i < lArgs.Length ? RTF.RTFEscape(lArgs[i]) : null));
    }

    /// <summary>
    /// Empties the text and its formatting.
    /// </summary>
    public void ClearWithRtf()
    {
      FFormatting = true;
      try
      {
        FLinks.Clear();
        Rtf = RTF.WrapInHeader(string.Empty);
      }
      finally
      {
        FFormatting = false;
      }
      FitHeight();
    }

    private void ShowWithLinks(string aRtf)
    {
      FFormatting = true;
      try
      {
        FLinks.Clear();
        Rtf = aRtf;
        // Each link's text stands between two markers: note where, then take the markers out.
        string lText = Text;
        int lLinkIndex = 0;
        int lRemoved = 0;
        List<int> lMarkers = new List<int>();
        for (int i = 0; i < lText.Length; i++)
        {
          if (lText[i] == cLinkStart)
          {
            int lEnd = lText.IndexOf(cLinkEnd, i + 1);
            if (lEnd < 0)
              break;
            RichEditLink lLink = lLinkIndex < FPendingLinks.Count ? FPendingLinks[lLinkIndex] : null;
            lLinkIndex++;
            FLinks.Add(new TLink { Start = i - lRemoved, Length = lEnd - i - 1, Text = lText.Substring(i + 1, lEnd - i - 1), LinkID = lLink != null ? lLink.LinkID : null });
            lMarkers.Add(i);
            lMarkers.Add(lEnd);
            lRemoved += 2;
            i = lEnd;
          }
        }
        bool lReadOnly = ReadOnly;
        ReadOnly = false;
        for (int i = lMarkers.Count - 1; i >= 0; i--)
        {
          Select(lMarkers[i], 1);
          SelectedText = string.Empty;
        }
        foreach (TLink lLink in FLinks)
        {
          Select(lLink.Start, lLink.Length);
          SelectionColor = Color.Blue;
        }
        Select(0, 0);
        ReadOnly = lReadOnly;
      }
      finally
      {
        FPendingLinks.Clear();
        FFormatting = false;
      }
      FitHeight();
    }

    /// <summary>
    /// aTemplate with each {n} or \{n\} replaced by aArg(n); a null keeps the placeholder.
    /// </summary>
    private static string Fill(string aTemplate, Func<int, string> aArg)
    {
      if (string.IsNullOrEmpty(aTemplate))
        return aTemplate;
      StringBuilder lResult = new StringBuilder(aTemplate.Length + 64);
      int i = 0;
      while (i < aTemplate.Length)
      {
        int lLength;
        int lIndex = PlaceholderAt(aTemplate, i, out lLength);
        string lValue = lIndex >= 0 ? aArg(lIndex) : null;
        if (lValue != null)
        {
          // A value right after a control word (\b, \fs16) would be read as part of it: a space ends the word.
          if (lValue.Length > 0 && EndsInControlWord(lResult))
            lResult.Append(' ');
          lResult.Append(lValue);
          i += lLength;
        }
        else
        {
          lResult.Append(aTemplate[i]);
          i++;
        }
      }
      return lResult.ToString();
    }

    private static bool EndsInControlWord(StringBuilder aRtf)
    {
      int i = aRtf.Length - 1;
      while (i >= 0 && char.IsDigit(aRtf[i]))
        i--;
      if (i >= 0 && i < aRtf.Length - 1 && aRtf[i] == '-')
        i--;
      int lLetters = i;
      while (i >= 0 && (aRtf[i] >= 'a' && aRtf[i] <= 'z' || aRtf[i] >= 'A' && aRtf[i] <= 'Z'))
        i--;
      if (i == lLetters || i < 0 || aRtf[i] != '\\')
        return false;
      // An even run of backslashes is escaped ones, then the letters are text.
      int lSlashes = 0;
      while (i >= 0 && aRtf[i] == '\\')
      {
        lSlashes++;
        i--;
      }
      return lSlashes % 2 == 1;
    }

    private static int PlaceholderAt(string aText, int aPos, out int aLength)
    {
      aLength = 0;
      bool lEscaped = aText[aPos] == '\\' && aPos + 1 < aText.Length && aText[aPos + 1] == '{';
      if (!lEscaped && aText[aPos] != '{')
        return -1;
      int lDigits = aPos + (lEscaped ? 2 : 1);
      int lEnd = lDigits;
      while (lEnd < aText.Length && char.IsDigit(aText[lEnd]))
        lEnd++;
      if (lEnd == lDigits || lEnd - lDigits > 3)
        return -1;
      string lClose = lEscaped ? "\\}" : "}";
      if (string.CompareOrdinal(aText, lEnd, lClose, 0, lClose.Length) != 0)
        return -1;
      aLength = lEnd + lClose.Length - aPos;
      return int.Parse(aText.Substring(lDigits, lEnd - lDigits));
    }

    private TLink LinkAt(Point aPoint)
    {
      if (FLinks.Count == 0 || TextLength == 0)
        return null;
      // The index is of the character boundary nearest the point: the character under it may be the one before.
      int lIndex = GetCharIndexFromPosition(aPoint);
      if (lIndex > 0 && GetPositionFromCharIndex(lIndex).X > aPoint.X)
        lIndex--;
      // The point must be on that character, not beside or below its line's end.
      Point lCharPos = GetPositionFromCharIndex(lIndex);
      Point lNextPos = GetPositionFromCharIndex(Math.Min(lIndex + 1, TextLength));
      int lRight = lIndex + 1 < TextLength && lNextPos.Y == lCharPos.Y ? lNextPos.X : lCharPos.X + Font.Height / 2;
      if (aPoint.X < lCharPos.X || aPoint.X > lRight || aPoint.Y < lCharPos.Y || aPoint.Y > lCharPos.Y + Font.Height + 2)
        return null;
      foreach (TLink lLink in FLinks)
        if (lIndex >= lLink.Start && lIndex < lLink.Start + lLink.Length)
          return lLink;
      return null;
    }

    protected override void OnMouseMove(MouseEventArgs e)
    {
      base.OnMouseMove(e);
      if (FLinks.Count > 0)
        Cursor = LinkAt(e.Location) != null ? Cursors.Hand : Cursors.Default;
    }

    protected override void OnMouseUp(MouseEventArgs e)
    {
      base.OnMouseUp(e);
      if (e.Button != MouseButtons.Left || SelectionLength > 0)
        return;
      TLink lLink = LinkAt(e.Location);
      if (lLink != null)
        OnLinkClicked(new QLinkClickedEventArgs(lLink.Text, lLink.LinkID));
    }

    protected override void OnTextChanged(EventArgs e)
    {
      base.OnTextChanged(e);
      if (!FFormatting)
      {
        FLinks.Clear();
        FitHeight();
      }
    }

    protected override void OnGotFocus(EventArgs e)
    {
      base.OnGotFocus(e);
      if (!FAllowFocus && Parent != null)
        Parent.SelectNextControl(this, true, true, true, true);
    }

    protected override void OnResize(EventArgs e)
    {
      base.OnResize(e);
      if (FDesignedHeight < 0 && IsHandleCreated)
        FDesignedHeight = Height;
    }

    protected override void OnSizeChanged(EventArgs e)
    {
      base.OnSizeChanged(e);
      FitHeight();
    }

    protected override void OnHandleCreated(EventArgs e)
    {
      // Mono gives the whole text the control's own font and colour as the handle is made: the formatting (links) is
      // put back, less the paragraph mark Mono's RTF ends its last line with where it has one (not after a closing link).
      string lRtf = TextLength > 0 ? Rtf : null;
      base.OnHandleCreated(e);
      if (lRtf != null)
      {
        FFormatting = true;
        try
        {
          Rtf = Regex.Replace(lRtf, @"\\par(?=\s*}\s*$)", string.Empty);
        }
        finally
        {
          FFormatting = false;
        }
      }
      if (FDesignedHeight < 0)
        FDesignedHeight = Height;
      FitHeight();
    }

    protected override void OnParentChanged(EventArgs e)
    {
      base.OnParentChanged(e);
      TakeParentBackColor();
    }

    protected override void OnParentBackColorChanged(EventArgs e)
    {
      base.OnParentBackColorChanged(e);
      TakeParentBackColor();
    }

    private void TakeParentBackColor()
    {
      if (FTransparent && Parent != null)
        BackColor = Parent.BackColor;
    }

    /// <summary>
    /// Sets the height AutoSizeMode asks for, unless docking decides it.
    /// </summary>
    private void FitHeight()
    {
      if (FFitting || !IsHandleCreated || Dock == DockStyle.Fill || Dock == DockStyle.Left || Dock == DockStyle.Right)
        return;
      FFitting = true;
      try
      {
        int lWanted = ContentHeight();
        int lHeight = Height;
        switch (FAutoSizeMode)
        {
          case RichEditAutoSizeMode.Height:
            lHeight = lWanted;
            break;
          case RichEditAutoSizeMode.GrowOnly:
            lHeight = Math.Max(Height, lWanted);
            break;
          case RichEditAutoSizeMode.KeepSizeAndStackWhenSmaller:
            lHeight = Math.Max(FDesignedHeight, lWanted);
            break;
        }
        if (lHeight != Height)
          Height = lHeight;
      }
      finally
      {
        FFitting = false;
      }
    }

    private int ContentHeight()
    {
      int lBorder = Height - ClientSize.Height;
      int lLineHeight = Font.Height;
      if (TextLength > 0)
      {
        int lLastLine = GetLineFromCharIndex(TextLength - 1);
        int lLastY = GetPositionFromCharIndex(GetFirstCharIndexFromLine(lLastLine)).Y - GetPositionFromCharIndex(0).Y;
        if (lLastLine > 0)
          lLineHeight = Math.Max(lLineHeight, lLastY / lLastLine);
        return lLastY + lLineHeight + RowHeightMargin + lBorder + 2;
      }
      return lLineHeight + RowHeightMargin + lBorder + 2;
    }
  }
}
