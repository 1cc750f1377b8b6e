/*
 * Builds a start-page list with three parts: a row of head command labels, a caption, and a
 * scrolling top-down list with one row per non-null item of DataSource. Each row is a Panel tagged
 * with its item and holds a name link, a time label, and Rename and Delete commands. Clicking
 * these only raises events; the owner changes the items and then calls RefreshData to rebuild
 * every row, or Endisable to rewrite the texts of the existing rows. Both are skipped while a
 * BeginUpdatingData count is open. Head buttons are built once, when the handle is first created,
 * and FitRows keeps every row as wide as the list.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Quest.Tuning.Common
{
  /// <summary>
  /// A start page's list of recent items under a row of command links (HeadButtons, e.g. New, Open): each item shows
  /// its name (property ItemName, else its text) as a link and its last change (ModifiedTime), with Rename and
  /// Delete. Clicking a name raises RecentItemClicked, Delete RecentItemDelete, a finished rename
  /// RecentItemModifyName; the owner changes the items itself and calls RefreshData (or Begin/EndUpdatingData).
  /// </summary>
  public class ucRecentBrowser : BaseXtraUserControl
  {
    /// <summary>
    /// Keys under which CreateRow names a row's name and time labels; Endisable finds those labels
    /// through Controls[key], so both places must use the same names.
    /// </summary>
    private const string cNameLabel = "name";
    private const string cTimeLabel = "time";
    private readonly List<RecentHeadButton> FHeadButtons = new List<RecentHeadButton>();
    private readonly FlowLayoutPanel FHeadPanel = new FlowLayoutPanel();
    private readonly Label FCaption = new Label();
    private readonly FlowLayoutPanel FList = new FlowLayoutPanel();
    private Font FRecentCaptionFont;
    private Font FRecentItemFont;
    private object FDataSource;
    /// <summary>
    /// Nesting count of open BeginUpdatingData calls; RefreshData and Endisable return at once
    /// while it is above zero.
    /// </summary>
    private int FUpdating;
    /// <summary>
    /// Set on the first build, so buttons added to HeadButtons later are never shown, even if the
    /// handle is created again.
    /// </summary>
    private bool FHeadBuilt;

    public event ButtonClickedEventHandler ButtonClick;
    public event RecentItemClickedEventHandler RecentItemClicked;
    public event RecentItemDeleteEventHandler RecentItemDelete;
    public event RecentItemModifyNameEventHandler RecentItemModifyName;

    public ucRecentBrowser()
    {
      SuspendLayout();
      FHeadPanel.Dock = DockStyle.Top;
      FHeadPanel.AutoSize = true;
      FHeadPanel.Padding = new Padding(6, 6, 6, 2);
      FCaption.Dock = DockStyle.Top;
      FCaption.Text = "Recent";
      FCaption.AutoSize = false;
      FCaption.Padding = new Padding(8, 4, 0, 0);
      FList.Dock = DockStyle.Fill;
      FList.FlowDirection = FlowDirection.TopDown;
      FList.WrapContents = false;
      FList.AutoScroll = true;
      FList.Padding = new Padding(8, 2, 4, 4);
      // Rows in a top-down flow panel are not docked, so their width is set by hand whenever the
      // list resizes.
      FList.Resize += (s, e) => FitRows();
      // The Fill list is added first, so it is docked last and takes the space the two Top
      // controls leave; FHeadPanel, added last, sits above the caption.
      Controls.Add(FList);
      Controls.Add(FCaption);
      Controls.Add(FHeadPanel);
      // Going through the properties applies the caption's font and height; the item font's setter
      // also calls RefreshData, which finds no data source yet and builds no rows.
      RecentCaptionFont = new Font("Tahoma", 11.25F);
      RecentItemFont = new Font("Tahoma", 8.25F);
      ResumeLayout(false);
    }

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
    public List<RecentHeadButton> HeadButtons
    {
      get { return FHeadButtons; }
    }

    public Font RecentCaptionFont
    {
      get { return FRecentCaptionFont; }
      set
      {
        FRecentCaptionFont = value;
        FCaption.Font = value;
        // The caption's height follows its font: a font 18 pixels high gives a 28-pixel caption. A
        // null font falls back to the control's own Font.
        FCaption.Height = (value ?? Font).Height + 10;
      }
    }

    public Font RecentItemFont
    {
      get { return FRecentItemFont; }
      // Rows take their font when they are created, so a new font rebuilds all of them.
      set { FRecentItemFont = value; RefreshData(); }
    }

    /// <summary>
    /// The items (a list of any objects), newest first.
    /// </summary>
    public object DataSource
    {
      get { return FDataSource; }
      // Any IEnumerable is listed; null or any other object shows an empty list.
      set { FDataSource = value; RefreshData(); }
    }

    public void BeginUpdatingData()
    {
      // Calls nest, so only the EndUpdatingData that brings the count back to zero actually
      // rebuilds.
      FUpdating++;
    }

    public void EndUpdatingData()
    {
      // An unmatched call leaves the count at zero instead of going negative, and then rebuilds at
      // once.
      if (FUpdating > 0)
        FUpdating--;
      RefreshData();
    }

    /// <summary>
    /// Shows the data source's items again.
    /// </summary>
    public void RefreshData()
    {
      if (FUpdating > 0)
        return;
      FList.SuspendLayout();
      // Disposing a child removes it from the collection, so index 0 holds the next remaining row
      // until none is left.
      while (FList.Controls.Count > 0)
        FList.Controls[0].Dispose();
      IEnumerable lItems = FDataSource as IEnumerable;
      if (lItems != null)
        foreach (object lItem in lItems)
          if (lItem != null)
            FList.Controls.Add(CreateRow(lItem));
      FList.ResumeLayout(true);
      // New rows start at Panel's default width and get the list's width here.
      FitRows();
    }

    /// <summary>
    /// The items' names may have changed (the owner renamed one): show them again.
    /// </summary>
    public override void Endisable()
    {
      // Only the texts of the existing rows are rewritten, from each row's Tag. The count and
      // order of the rows stay the same, and the time label keeps the width measured when its row
      // was created.
      base.Endisable();
      if (FUpdating > 0)
        return;
      foreach (Control lRow in FList.Controls)
      {
        lRow.Controls[cNameLabel].Text = NameOf(lRow.Tag);
        lRow.Controls[cTimeLabel].Text = TimeOf(lRow.Tag);
      }
    }

    protected override void OnHandleCreated(EventArgs e)
    {
      base.OnHandleCreated(e);
      // Built here rather than in the constructor, so buttons put into HeadButtons after
      // construction are included.
      BuildHeadButtons();
    }

    private static string NameOf(object aItem)
    {
      // An item with no ItemName property, or with a null value in it, is shown by
      // Convert.ToString of the item itself.
      PropertyDescriptor lName = TypeDescriptor.GetProperties(aItem)["ItemName"];
      object lValue = lName != null ? lName.GetValue(aItem) : null;
      return lValue != null ? lValue.ToString() : Convert.ToString(aItem);
    }

    private static string TimeOf(object aItem)
    {
      PropertyDescriptor lTime = TypeDescriptor.GetProperties(aItem)["ModifiedTime"];
      object lValue = lTime != null ? lTime.GetValue(aItem) : null;
      // A missing ModifiedTime, a value that is not a DateTime, or DateTime.MinValue all show an
      // empty time.
      return lValue is DateTime && (DateTime)lValue != DateTime.MinValue ? DisplayFormat.ToDisplayFullShort((DateTime)lValue) : string.Empty;
    }

    private void BuildHeadButtons()
    {
      if (FHeadBuilt)
        return;
      FHeadBuilt = true;
      foreach (RecentHeadButton lButton in FHeadButtons)
      {
        // The hover and click handlers below capture this iteration's button and label.
        RecentHeadButton lHead = lButton;
        Label lLabel = new Label
        {
          Text = lHead.Text,
          Image = lHead.Image,
          ImageAlign = ContentAlignment.MiddleLeft,
          TextAlign = ContentAlignment.MiddleLeft,
          AutoSize = false,
          Font = lHead.Font ?? Font,
          ForeColor = lHead.ForeColor,
          Cursor = Cursors.Hand,
          Margin = new Padding(0, 0, 16, 0)
        };
        // The resting font is underlined only when FontLineStyle is Underline; the hover font
        // below is always underlined.
        Font lNormal = lHead.FontLineStyle == TFontLineStyle.Underline ? new Font(lLabel.Font, lLabel.Font.Style | FontStyle.Underline) : new Font(lLabel.Font, lLabel.Font.Style & ~FontStyle.Underline);
        Font lHot = new Font(lLabel.Font, lLabel.Font.Style | FontStyle.Underline);
        lLabel.Font = lNormal;
        // The image is drawn at the left, and the left padding pushes the text past it with a
        // 4-pixel gap.
        int lImageWidth = lHead.Image != null ? lHead.Image.Width + 4 : 0;
        lLabel.Padding = new Padding(lImageWidth, 0, 0, 0);
        // The width is measured with the underlined hover font, so the text fits in both states.
        // The height is the larger of the font height plus 6 and the image height plus 2. For
        // example, a 16-pixel image and a 13-pixel font give a height of max(19, 18) = 19.
        lLabel.Size = new Size(lImageWidth + TextRenderer.MeasureText(lHead.Text ?? string.Empty, lHot).Width + 4, Math.Max(lNormal.Height + 6, lHead.Image != null ? lHead.Image.Height + 2 : 0));
        lLabel.MouseEnter += (s, e) => { lLabel.Font = lHot; lLabel.ForeColor = lHead.UnderLineForeColor; };
        lLabel.MouseLeave += (s, e) => { lLabel.Font = lNormal; lLabel.ForeColor = lHead.ForeColor; };
        lLabel.Click += (s, e) => { if (ButtonClick != null) ButtonClick(this, new ButtonClickedEventArgs(lHead)); };
        FHeadPanel.Controls.Add(lLabel);
      }
    }

    private Control CreateRow(object aItem)
    {
      Font lFont = FRecentItemFont ?? Font;
      // The row's Tag holds its item, which Endisable reads later.
      Panel lRow = new Panel { Height = lFont.Height + 8, Margin = new Padding(0), Tag = aItem };
      LinkLabel lName = new LinkLabel { Name = cNameLabel, Text = NameOf(aItem), Font = lFont, AutoEllipsis = true, Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleLeft, LinkBehavior = LinkBehavior.HoverUnderline };
      // Every handler captures aItem, so its event reports this row's item.
      lName.LinkClicked += (s, e) => { if (RecentItemClicked != null) RecentItemClicked(this, new RecentItemClickedEventArgs(aItem)); };
      Label lTime = new Label { Name = cTimeLabel, Text = TimeOf(aItem), Font = lFont, ForeColor = Color.DimGray, Dock = DockStyle.Right, TextAlign = ContentAlignment.MiddleRight, AutoSize = false };
      // The time label is sized to its text plus 10 pixels when the row is created.
      lTime.Width = TextRenderer.MeasureText(lTime.Text, lFont).Width + 10;
      Label lRename = RowCommand("Rename", lFont);
      lRename.Click += (s, e) => BeginRename(lRow, lName, aItem);
      Label lDelete = RowCommand("Delete", lFont);
      // Delete only raises the event; the owner removes the item and refreshes the list.
      lDelete.Click += (s, e) => { if (RecentItemDelete != null) RecentItemDelete(this, new RecentItemClickedEventArgs(aItem)); };
      // The Fill name is added first and so takes whatever the right-docked controls leave;
      // later-added controls dock first, so from left to right the row shows name, time, Rename,
      // Delete.
      lRow.Controls.Add(lName);
      lRow.Controls.Add(lTime);
      lRow.Controls.Add(lRename);
      lRow.Controls.Add(lDelete);
      return lRow;
    }

    private static Label RowCommand(string aText, Font aFont)
    {
      Label lCommand = new Label { Text = aText, Font = aFont, Dock = DockStyle.Right, TextAlign = ContentAlignment.MiddleCenter, ForeColor = Color.SteelBlue, Cursor = Cursors.Hand };
      // A command's width is its measured text width plus 14 pixels.
      lCommand.Width = TextRenderer.MeasureText(aText, aFont).Width + 14;
      Font lHot = new Font(aFont, aFont.Style | FontStyle.Underline);
      lCommand.MouseEnter += (s, e) => lCommand.Font = lHot;
      lCommand.MouseLeave += (s, e) => lCommand.Font = aFont;
      return lCommand;
    }

    /// <summary>
    /// Puts an edit box over the item's name: Enter (or leaving it) offers a changed, non-blank name, Escape cancels.
    /// </summary>
    private void BeginRename(Panel aRow, LinkLabel aName, object aItem)
    {
      // BringToFront below makes the Fill edit box dock last, so it takes the name's place beside
      // the right-docked labels while the name is hidden.
      TextBox lEdit = new TextBox { Text = aName.Text, Font = aName.Font, Dock = DockStyle.Fill };
      // Guards against a second finish: hiding the focused box after Enter or Escape can raise
      // Leave, which calls lFinish again.
      bool lDone = false;
      Action<bool> lFinish = aCommit =>
      {
        if (lDone)
          return;
        lDone = true;
        string lNew = lEdit.Text.Trim();
        lEdit.Visible = false;
        aName.Visible = true;
        // Disposal is queued with BeginInvoke rather than done inside the box's own KeyDown or
        // Leave handler.
        BeginInvoke(new Action(lEdit.Dispose));
        // Only a trimmed, non-blank name that differs from the shown text is offered. The link's
        // text is not changed here; the owner renames the item and then calls Endisable or
        // RefreshData.
        if (aCommit && lNew.Length > 0 && lNew != aName.Text && RecentItemModifyName != null)
          RecentItemModifyName(lNew, aItem);
      };
      lEdit.KeyDown += (s, e) =>
      {
        if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Escape)
        {
          e.Handled = e.SuppressKeyPress = true;
          lFinish(e.KeyCode == Keys.Enter);
        }
      };
      // Leaving the box commits the edit, just as Enter does.
      lEdit.Leave += (s, e) => lFinish(true);
      aName.Visible = false;
      aRow.Controls.Add(lEdit);
      lEdit.BringToFront();
      lEdit.Focus();
      lEdit.SelectAll();
    }

    private void FitRows()
    {
      // Rows are the client width minus the padding (8 + 4 = 12 pixels), and never narrower than
      // 50: a client width of 300 gives rows 288 pixels wide.
      int lWidth = FList.ClientSize.Width - FList.Padding.Horizontal;
      foreach (Control lRow in FList.Controls)
        lRow.Width = Math.Max(50, lWidth);
    }
  }
}
