/*
 * Builds a one-row header strip in a five-column table: a Home link, a tab strip cut down to its
 * headers, the session name, a hidden edit box and a close glyph. Clicking the name swaps the
 * label column for the edit-box column. Enter or leaving the box commits, Escape cancels, and
 * EndEditName swaps the columns back. Home, close and session-name events are raised here, while
 * SelectedPageChanged is forwarded straight to the inner tab control. Height follows the font
 * through FitTabs and GetPreferredSize.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraTab;
using Quest.Tuning.Common;

namespace Quest.Tuning.Common.TabComponent
{
  /// <summary>
  /// The header of an open session: a Home link, three page tabs (SelectedPageChanged tells which one the user
  /// chose), the session's name, which a click lets the user edit (SessionNameChanging may refuse the new name,
  /// SessionNameChanged follows), and a close button.
  /// </summary>
  public class ucThirdPageTabControl : BaseXtraUserControl
  {
    private readonly TableLayoutPanel FLayout = new TableLayoutPanel();
    private readonly LinkLabel FHome = new LinkLabel();
    private readonly XtraTabControl FTabs = new XtraTabControl();
    private readonly Label FSessionLabel = new Label();
    private readonly TextBox FSessionEdit = new TextBox();
    private readonly Label FClose = new Label();
    private readonly XtraTabPage FPageFirst = new XtraTabPage { Text = "SQL" };
    private readonly XtraTabPage FPageSecond = new XtraTabPage { Text = "Process" };
    private readonly XtraTabPage FPageThird = new XtraTabPage { Text = "Result" };
    private Color FSessionBackColor = Color.FromArgb(126, 163, 218);
    private bool FSessionNameVisible = true;
    /// <summary>
    /// Guards EndEditName against re-entry: hiding the focused edit box or running handlers can
    /// move focus and fire Leave, which would call EndEditName again mid-commit.
    /// </summary>
    private bool FCommitting;

    public event EventHandler CloseButtonClick;
    public event EventHandler HomeButtonClick;
    public event EventHandler SessionNameChanged;
    public event ChangingEventHandler SessionNameChanging;

    /// <summary>
    /// Handlers are attached to the inner tab control, so they receive the sender and arguments it
    /// raises.
    /// </summary>
    public event TabPageChangedEventHandler SelectedPageChanged
    {
      add { FTabs.SelectedPageChanged += value; }
      remove { FTabs.SelectedPageChanged -= value; }
    }

    public ucThirdPageTabControl()
    {
      SuspendLayout();
      FHome.Text = "Home";
      FHome.AutoSize = true;
      FHome.Anchor = AnchorStyles.Left;
      FHome.Margin = new Padding(6, 3, 10, 3);
      FHome.LinkColor = FHome.ActiveLinkColor = Color.White;
      FHome.LinkBehavior = LinkBehavior.HoverUnderline;
      FHome.LinkClicked += (s, e) => { if (HomeButtonClick != null) HomeButtonClick(this, EventArgs.Empty); };

      FTabs.TabPages.AddRange(new[] { FPageFirst, FPageSecond, FPageThird });
      FTabs.Margin = new Padding(0, 2, 0, 0);
      FTabs.Anchor = AnchorStyles.Left | AnchorStyles.Bottom;

      FSessionLabel.AutoEllipsis = true;
      FSessionLabel.Dock = DockStyle.Fill;
      FSessionLabel.TextAlign = ContentAlignment.MiddleLeft;
      FSessionLabel.ForeColor = Color.White;
      // Makes a new bold font from the control's current font; OnFontChanged rebuilds it whenever
      // Font changes.
      FSessionLabel.Font = new Font(Font, FontStyle.Bold);
      FSessionLabel.Cursor = Cursors.IBeam;
      FSessionLabel.Margin = new Padding(10, 0, 0, 0);
      FSessionLabel.Click += (s, e) => BeginEditName();
      FSessionEdit.Dock = DockStyle.Fill;
      FSessionEdit.Visible = false;
      FSessionEdit.Margin = new Padding(10, 3, 0, 0);
      FSessionEdit.KeyDown += SessionEditKeyDown;
      FSessionEdit.Leave += (s, e) => EndEditName(true);

      // The close glyph is the multiplication sign ×, drawn three points larger than the font.
      FClose.Text = "\u00D7";
      FClose.AutoSize = true;
      FClose.Anchor = AnchorStyles.Right;
      FClose.ForeColor = Color.White;
      FClose.Font = new Font(Font.FontFamily, Font.Size + 3, FontStyle.Bold);
      FClose.Cursor = Cursors.Hand;
      FClose.Margin = new Padding(3, 0, 6, 0);
      FClose.Click += (s, e) => { if (CloseButtonClick != null) CloseButtonClick(this, EventArgs.Empty); };

      FLayout.Dock = DockStyle.Fill;
      FLayout.ColumnCount = 5;
      FLayout.RowCount = 1;
      // Column 1 gets the width FitTabs measures, replacing the 200 set here. Column 2 takes all
      // remaining width for the name, and column 3, the edit box, starts at zero; editing swaps
      // columns 2 and 3.
      FLayout.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
      FLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 200));
      FLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
      FLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 0));
      FLayout.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
      FLayout.RowStyles.Add(new RowStyle(SizeType.Percent, 100));
      FLayout.Controls.Add(FHome, 0, 0);
      FLayout.Controls.Add(FTabs, 1, 0);
      FLayout.Controls.Add(FSessionLabel, 2, 0);
      FLayout.Controls.Add(FSessionEdit, 3, 0);
      FLayout.Controls.Add(FClose, 4, 0);
      Controls.Add(FLayout);
      BackColor = FSessionBackColor;
      // Sizes the tab strip and the control height once here; OnFontChanged repeats this.
      FitTabs();
      ResumeLayout(false);
    }

    public XtraTabPage PageFirst
    {
      get { return FPageFirst; }
    }

    public XtraTabPage PageSecond
    {
      get { return FPageSecond; }
    }

    public XtraTabPage PageThird
    {
      get { return FPageThird; }
    }

    public XtraTabPage SelectedTabPage
    {
      get { return FTabs.SelectedTabPage; }
      set { FTabs.SelectedTabPage = value; }
    }

    public Color SessionBackColor
    {
      get { return FSessionBackColor; }
      set { FSessionBackColor = value; BackColor = value; }
    }

    public string SessionName
    {
      get { return FSessionLabel.Text; }
      // A null name is stored as an empty string.
      set { FSessionLabel.Text = value ?? string.Empty; }
    }

    public bool SessionNameVisible
    {
      get { return FSessionNameVisible; }
      set
      {
        FSessionNameVisible = value;
        // Hiding the name ends any edit without committing it.
        if (!value)
          EndEditName(false);
        FSessionLabel.Visible = value;
        FClose.Visible = value;
      }
    }

    private int HeaderHeight
    {
      // One tab-header row: e.g. a 13-pixel font gives 23 pixels.
      get { return Font.Height + 10; }
    }

    /// <summary>
    /// The tab strip shows only its headers: as wide as they are, as high as one row of them.
    /// </summary>
    private void FitTabs()
    {
      // E.g. if the three captions measure 25, 45 and 38 pixels, the width is 4 + 41 + 61 + 54 =
      // 160.
      int lWidth = 4;
      foreach (XtraTabPage lPage in FTabs.TabPages)
        lWidth += TextRenderer.MeasureText(lPage.Text, FTabs.Font).Width + 16;
      FTabs.Size = new Size(lWidth, HeaderHeight + 1);
      FLayout.ColumnStyles[1].Width = lWidth;
      Height = GetPreferredSize(Size.Empty).Height;
    }

    public override Size GetPreferredSize(Size aProposedSize)
    {
      // Keeps the current width (at least 1) and asks for the header row plus 3 pixels, or
      // MinimumSize's height if that is larger; with a 13-pixel font this gives 26.
      return new Size(Math.Max(Width, 1), Math.Max(MinimumSize.Height, HeaderHeight + 3));
    }

    protected override void OnFontChanged(EventArgs e)
    {
      base.OnFontChanged(e);
      FSessionLabel.Font = new Font(Font, FontStyle.Bold);
      FitTabs();
    }

    private void BeginEditName()
    {
      if (!FSessionNameVisible)
        return;
      FSessionEdit.Text = SessionName;
      FLayout.ColumnStyles[2].SizeType = SizeType.Absolute;
      FLayout.ColumnStyles[2].Width = 0;
      FLayout.ColumnStyles[3].SizeType = SizeType.Percent;
      FLayout.ColumnStyles[3].Width = 100;
      FSessionLabel.Visible = false;
      FSessionEdit.Visible = true;
      // Focus comes before SelectAll, so the whole name is selected in the active box and typing
      // replaces it.
      FSessionEdit.Focus();
      FSessionEdit.SelectAll();
    }

    private void SessionEditKeyDown(object aSender, KeyEventArgs e)
    {
      if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Escape)
      {
        EndEditName(e.KeyCode == Keys.Enter);
        // Marking the key handled and suppressed keeps the text box from acting on Enter or Escape
        // itself.
        e.Handled = e.SuppressKeyPress = true;
      }
    }

    /// <summary>
    /// Leaves editing; with aCommit a changed name is offered to SessionNameChanging and, unless refused, taken.
    /// </summary>
    private void EndEditName(bool aCommit)
    {
      // Returns when not editing, so a Leave after Enter or Escape does nothing, and also when a
      // commit is already running.
      if (!FSessionEdit.Visible || FCommitting)
        return;
      FCommitting = true;
      try
      {
        string lNew = FSessionEdit.Text;
        // An unchanged name, or aCommit false, raises no events.
        if (aCommit && lNew != SessionName)
        {
          // Handlers see the old and new names and may set Cancel or replace NewValue. The name
          // taken is NewValue as a string, so a null NewValue gives an empty name.
          ChangingEventArgs lArgs = new ChangingEventArgs(SessionName, lNew);
          if (SessionNameChanging != null)
            SessionNameChanging(this, lArgs);
          if (!lArgs.Cancel)
          {
            SessionName = Convert.ToString(lArgs.NewValue);
            if (SessionNameChanged != null)
              SessionNameChanged(this, EventArgs.Empty);
          }
        }
        // The edit box is hidden and the columns swapped back whether or not the name was taken.
        FSessionEdit.Visible = false;
        FLayout.ColumnStyles[3].SizeType = SizeType.Absolute;
        FLayout.ColumnStyles[3].Width = 0;
        FLayout.ColumnStyles[2].SizeType = SizeType.Percent;
        FLayout.ColumnStyles[2].Width = 100;
        FSessionLabel.Visible = FSessionNameVisible;
      }
      finally
      {
        // Reset in finally so a throwing handler does not leave editing blocked.
        FCommitting = false;
      }
    }
  }
}
