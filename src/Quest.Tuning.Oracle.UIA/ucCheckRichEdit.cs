using System;
using System.Drawing;
using System.Windows.Forms;
using Quest.Tuning.Common;

namespace Quest.Tuning.Oracle.UIA
{
  /// <summary>
  /// A check box whose caption is rich text with links (e.g. "When [25%] improvement reached"): ticking it raises
  /// CheckedChanged, a click on a link raises LinkClicked.
  /// </summary>
  public class ucCheckRichEdit : BaseXtraUserControl
  {
    private readonly CheckBox FCheck = new CheckBox();
    private readonly DevExpressRichTextEdit FRichEdit = new DevExpressRichTextEdit();

    public event EventHandler CheckedChanged;
    public event LinkClickedEventHandler LinkClicked;

    public ucCheckRichEdit()
    {
      FCheck.Dock = DockStyle.Left;
      FCheck.Width = 18;
      FCheck.CheckAlign = ContentAlignment.TopLeft;
      FCheck.Padding = new Padding(0, 2, 0, 0);
      FCheck.CheckedChanged += (s, e) => CheckedChanged?.Invoke(this, EventArgs.Empty);
      FRichEdit.Dock = DockStyle.Fill;
      FRichEdit.BorderStyle = BorderStyle.None;
      FRichEdit.ReadOnly = true;
      FRichEdit.ScrollBars = RichTextBoxScrollBars.None;
      FRichEdit.AllowFocus = false;
      FRichEdit.Transparent = true;
      FRichEdit.LinkClicked += (s, e) => LinkClicked?.Invoke(this, e);
      Controls.Add(FRichEdit);
      Controls.Add(FCheck);
      Size = new Size(260, 22);
    }

    /// <summary>
    /// A box whose window was made early (its text measured before its parent had a window) and hidden when the parent's
    /// came is left outside the parent under Mono, so it would never show: its window is made again.
    /// </summary>
    protected override void SetVisibleCore(bool value)
    {
      if (value && IsHandleCreated && !Created)
        RecreateHandle();
      base.SetVisibleCore(value);
    }

    public bool Checked
    {
      get { return FCheck.Checked; }
      set { FCheck.Checked = value; }
    }

    public DevExpressRichTextEdit RichEdit
    {
      get { return FRichEdit; }
    }

    public void RtfFormatWithLink(string aRtf, params object[] aArgsAndLinks)
    {
      FRichEdit.RtfFormatWithLink(aRtf, aArgsAndLinks);
    }
  }
}
