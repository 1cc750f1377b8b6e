/*
 * Lays out the option editors in an auto-sizing table that GetContent hands out and that is never
 * added to this control. Read turns the editors into a ScanOptions, and Describe turns a
 * ScanOptions into lines of text. That text serves both as OptionTooltip and for change detection:
 * it is recorded whenever the panel becomes visible or SetSetting runs, and IsSettingChanged
 * compares the current text with it. It starts with comments and DUAL skipped and whole keywords
 * matched.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Quest.Tuning.Common;

namespace Quest.Tuning.Oracle.SQLWorkload
{
  /// <summary>
  /// The code scanner's options: skip SQL inside comments, skip queries on DUAL, match keywords as whole words only,
  /// characters to skip at the start of each line, and the line continuation character. GetContent is the panel to
  /// show (e.g. in a popup); IsSettingChanged tells whether it was edited since it was last shown or set.
  /// </summary>
  public class ucPrefWorkloadScanOpt : BaseXtraUserControl
  {
    private readonly TableLayoutPanel FContent = new TableLayoutPanel();
    private readonly CheckBox FSkipComment = new CheckBox();
    private readonly CheckBox FSkipDual = new CheckBox();
    private readonly CheckBox FMatchKeyWord = new CheckBox();
    private readonly NumericUpDown FNumOfSkipChar = new NumericUpDown();
    private readonly TextBox FContinChar = new TextBox();
    /// <summary>
    /// The Describe text of the options as last shown or set; this is the baseline that
    /// IsSettingChanged compares with.
    /// </summary>
    private string FShown;

    public ucPrefWorkloadScanOpt()
    {
      FSkipComment.Text = "Skip SQL in comments";
      FSkipDual.Text = "Skip queries on DUAL";
      FMatchKeyWord.Text = "Match whole keywords only";
      // At most 80 characters to skip, and at most 3 characters for the continuation mark.
      FNumOfSkipChar.Maximum = 80;
      FNumOfSkipChar.Width = 50;
      FContinChar.MaxLength = 3;
      FContinChar.Width = 50;
      // The font is copied because the panel is not a child of this control and would not inherit
      // it.
      FContent.Font = Font;
      FContent.ColumnCount = 2;
      FContent.AutoSize = true;
      FContent.AutoSizeMode = AutoSizeMode.GrowAndShrink;
      FContent.Padding = new Padding(6);
      foreach (CheckBox lCheck in new[] { FSkipComment, FSkipDual, FMatchKeyWord })
      {
        lCheck.AutoSize = true;
        FContent.Controls.Add(lCheck);
        // Each check box spans both columns, so each label below pairs with its editor in one row.
        FContent.SetColumnSpan(lCheck, 2);
      }
      FContent.Controls.Add(new Label { Text = "Characters to skip at line start:", AutoSize = true, Anchor = AnchorStyles.Left });
      FContent.Controls.Add(FNumOfSkipChar);
      FContent.Controls.Add(new Label { Text = "Line continuation character:", AutoSize = true, Anchor = AnchorStyles.Left });
      FContent.Controls.Add(FContinChar);
      // Sized here because no layout of this control ever sizes the panel.
      FContent.Size = FContent.PreferredSize;
      FContent.VisibleChanged += (s, e) =>
      {
        // Each showing records the current options as the baseline, so IsSettingChanged reports
        // only edits made since the panel was opened.
        if (FContent.Visible)
          FShown = Describe(Read());
      };
      SetSetting(new ScanOptions { SkipComment = true, SkipDual = true, MatchKeyWord = true });
    }

    public Control GetContent()
    {
      return FContent;
    }

    public void SetSetting(ScanOptions aOptions)
    {
      if (aOptions == null)
        return;
      FSkipComment.Checked = aOptions.SkipComment;
      FSkipDual.Checked = aOptions.SkipDual;
      FMatchKeyWord.Checked = aOptions.MatchKeyWord;
      // Clamped to 0..80 because NumericUpDown throws for a value outside its range; for example,
      // 120 becomes 80 and -3 becomes 0.
      FNumOfSkipChar.Value = Math.Max(0, Math.Min(FNumOfSkipChar.Maximum, aOptions.NumOfSkipChar));
      FContinChar.Text = aOptions.ContinChar ?? string.Empty;
      FShown = Describe(aOptions);
    }

    public void GetSetting(ScanOptions aOptions)
    {
      // aOptions must not be null; only the five option fields are written.
      ScanOptions lRead = Read();
      aOptions.SkipComment = lRead.SkipComment;
      aOptions.SkipDual = lRead.SkipDual;
      aOptions.MatchKeyWord = lRead.MatchKeyWord;
      aOptions.NumOfSkipChar = lRead.NumOfSkipChar;
      aOptions.ContinChar = lRead.ContinChar;
    }

    public bool IsSettingChanged
    {
      // Compares descriptions, so changing options back to the recorded values counts as
      // unchanged.
      get { return Describe(Read()) != FShown; }
    }

    /// <summary>
    /// The options in effect, one a line.
    /// </summary>
    public string OptionTooltip
    {
      get { return Describe(Read()); }
    }

    private ScanOptions Read()
    {
      int lSkip;
      // The text is read first, so a number typed but not yet committed still counts; text that
      // does not parse falls back to Value.
      if (!int.TryParse(FNumOfSkipChar.Text, out lSkip))
        lSkip = (int)FNumOfSkipChar.Value;
      return new ScanOptions
      {
        SkipComment = FSkipComment.Checked,
        SkipDual = FSkipDual.Checked,
        MatchKeyWord = FMatchKeyWord.Checked,
        NumOfSkipChar = Math.Max(0, lSkip),
        ContinChar = FContinChar.Text.Trim()
      };
    }

    private static string Describe(ScanOptions aOptions)
    {
      List<string> lLines = new List<string>();
      // The comments line is always there, so the text is never empty; the other lines appear only
      // when set. Defaults give three lines, and skipping 2 characters with a continuation mark of
      // - adds two more.
      lLines.Add(aOptions.SkipComment ? "Skip SQL in comments" : "Scan SQL in comments too");
      if (aOptions.SkipDual)
        lLines.Add("Skip queries on DUAL");
      if (aOptions.MatchKeyWord)
        lLines.Add("Match whole keywords only");
      if (aOptions.NumOfSkipChar > 0)
        lLines.Add(string.Format("Skip {0} characters at line start", aOptions.NumOfSkipChar));
      if (!string.IsNullOrEmpty(aOptions.ContinChar))
        lLines.Add(string.Format("Line continuation character: {0}", aOptions.ContinChar));
      return string.Join(Environment.NewLine, lLines);
    }
  }
}
