using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace Quest.Tuning.Common
{
  /// <summary>
  /// A strip listing the open sessions (a binding list): each shows its name (ItemName, else its text) as a link with a
  /// close mark; those that do not fit are reached through a "more" button that drops down a list of all of them
  /// (its grid layout kept as PopupEditLayout says). Raises ItemClicked, ItemClickClose and, as sessions come and
  /// go, ItemCountChanged.
  /// </summary>
  public class ucViewSession : BaseXtraUserControl
  {
    private readonly Label FCaption = new Label();
    private readonly FlowLayoutPanel FItems = new FlowLayoutPanel();
    private readonly Label FMore = new Label();
    private readonly TLayoutSetting FPopupEditLayout = new TLayoutSetting();
    private object FDataSource;
    private int FCount = -1;
    private Font FItemFont;
    private ToolStripDropDown FPopup;
    private GridControl FPopupGrid;
    private GridView FPopupView;

    public event RecentItemDeleteEventHandler ItemClickClose;
    public event RecentItemClickedEventHandler ItemClicked;
    public event ItemCountChangedEventHandler ItemCountChanged;

    public ucViewSession()
    {
      SuspendLayout();
      FCaption.Text = "Opened:";
      FCaption.Dock = DockStyle.Left;
      FCaption.AutoSize = true;
      FCaption.TextAlign = ContentAlignment.MiddleLeft;
      FCaption.Padding = new Padding(2, 0, 4, 0);
      FMore.Text = "\u00BB";
      FMore.Dock = DockStyle.Right;
      FMore.Width = 18;
      FMore.TextAlign = ContentAlignment.MiddleCenter;
      FMore.Cursor = Cursors.Hand;
      FMore.Visible = false;
      FMore.Click += (s, e) => ShowPopup();
      FItems.Dock = DockStyle.Fill;
      FItems.WrapContents = false;
      FItems.AutoScroll = false;
      FItems.Resize += (s, e) => FitItems();
      FItems.VisibleChanged += (s, e) => FitItems();
      Controls.Add(FItems);
      Controls.Add(FMore);
      Controls.Add(FCaption);
      CaptionForeColor = Color.FromArgb(32, 31, 53);
      PopupFormBackColor = PopupFormContentBackColor = SystemColors.Window;
      ResumeLayout(false);
    }

    public Font CaptionFont
    {
      get { return FCaption.Font; }
      set { FCaption.Font = value; }
    }

    public Color CaptionForeColor
    {
      get { return FCaption.ForeColor; }
      set { FCaption.ForeColor = value; }
    }

    public Font ItemFont
    {
      get { return FItemFont ?? Font; }
      set { FItemFont = value; Rebuild(); }
    }

    /// <summary>
    /// The widest a session's name may be shown (0: no limit).
    /// </summary>
    public int ItemMaxWidth { get; set; }
    public Color PopupFormBackColor { get; set; }
    public Color PopupFormContentBackColor { get; set; }

    public TLayoutSetting PopupEditLayout
    {
      get { return FPopupEditLayout; }
    }

    /// <summary>
    /// The sessions; a binding list keeps the strip up to date.
    /// </summary>
    public object DataSource
    {
      get { return FDataSource; }
      set
      {
        IBindingList lOld = FDataSource as IBindingList;
        if (lOld != null)
          lOld.ListChanged -= DataSourceListChanged;
        Hook(FDataSource, false);
        FDataSource = value;
        Hook(FDataSource, true);
        IBindingList lNew = FDataSource as IBindingList;
        if (lNew != null)
          lNew.ListChanged += DataSourceListChanged;
        FCount = -1;
        Rebuild();
      }
    }

    /// <summary>
    /// A value of a session changed (its name among others).
    /// </summary>
    public void ucViewSession_PropertyChanged(object sender, PropertyChangedEventArgs e)
    {
      if (IsDisposed)
        return;
      if (InvokeRequired)
        BeginInvoke(new Action(RebuildIfChanged));
      else
        RebuildIfChanged();
    }

    private void Hook(object aList, bool aHook)
    {
      IEnumerable lItems = aList as IEnumerable;
      if (lItems == null)
        return;
      foreach (object lItem in lItems)
      {
        INotifyPropertyChanged lNotify = lItem as INotifyPropertyChanged;
        if (lNotify == null)
          continue;
        lNotify.PropertyChanged -= ucViewSession_PropertyChanged;
        if (aHook)
          lNotify.PropertyChanged += ucViewSession_PropertyChanged;
      }
    }

    private void DataSourceListChanged(object sender, ListChangedEventArgs e)
    {
      // Items added since are watched too; Hook does not watch an item twice.
      Hook(FDataSource, true);
      RebuildIfChanged();
    }

    /// <summary>
    /// Rebuilds the items unless they show the sessions already, in order, each under its name: a search's progress
    /// sets its session's values every second, and a link made anew under the pointer loses the click on it.
    /// </summary>
    private void RebuildIfChanged()
    {
      int lShown = 0;
      IEnumerable lItems = FDataSource as IEnumerable;
      if (lItems != null)
        foreach (object lItem in lItems)
          if (lItem != null)
          {
            if (lShown >= FItems.Controls.Count || FItems.Controls[lShown].Tag != lItem || FItems.Controls[lShown].Controls[0].Text != NameOf(lItem))
            {
              Rebuild();
              return;
            }
            lShown++;
          }
      if (lShown != FItems.Controls.Count)
        Rebuild();
    }

    private static string NameOf(object aItem)
    {
      PropertyDescriptor lName = TypeDescriptor.GetProperties(aItem)["ItemName"];
      object lValue = lName != null ? lName.GetValue(aItem) : null;
      return lValue != null ? lValue.ToString() : Convert.ToString(aItem);
    }

    private void Rebuild()
    {
      FItems.SuspendLayout();
      while (FItems.Controls.Count > 0)
        FItems.Controls[0].Dispose();
      int lCount = 0;
      IEnumerable lItems = FDataSource as IEnumerable;
      if (lItems != null)
        foreach (object lItem in lItems)
          if (lItem != null)
          {
            FItems.Controls.Add(CreateItem(lItem));
            lCount++;
          }
      FItems.ResumeLayout(true);
      FitItems();
      if (lCount != FCount)
      {
        FCount = lCount;
        if (ItemCountChanged != null)
          ItemCountChanged(this, new ItemCountChangedEventArgs(lCount));
      }
    }

    private Control CreateItem(object aItem)
    {
      FlowLayoutPanel lPanel = new FlowLayoutPanel { AutoSize = true, WrapContents = false, Margin = new Padding(0, 0, 8, 0), Tag = aItem };
      LinkLabel lName = new LinkLabel { Text = NameOf(aItem), Font = ItemFont, AutoSize = true, AutoEllipsis = true, LinkBehavior = LinkBehavior.HoverUnderline, Margin = new Padding(0, 3, 0, 0) };
      lName.LinkClicked += (s, e) => { if (ItemClicked != null) ItemClicked(this, new RecentItemClickedEventArgs(aItem)); };
      Label lClose = new Label { Text = "\u00D7", Font = ItemFont, AutoSize = true, Cursor = Cursors.Hand, ForeColor = Color.DimGray, Margin = new Padding(1, 3, 0, 0) };
      lClose.Click += (s, e) => { if (ItemClickClose != null) ItemClickClose(this, new RecentItemClickedEventArgs(aItem)); };
      lPanel.Controls.Add(lName);
      lPanel.Controls.Add(lClose);
      return lPanel;
    }

    /// <summary>
    /// Shows the sessions that fit (the first always, its name cut short if need be) and offers the others through
    /// the "more" button: all are tried in the strip's whole width, and only when some do not fit in the width the
    /// button leaves.
    /// </summary>
    private void FitItems()
    {
      int lWidth = DisplayRectangle.Right - FItems.Left;
      FMore.Visible = FitItems(lWidth) && FitItems(lWidth - FMore.Width);
    }

    /// <summary>
    /// Shows the sessions that fit in aWidth; whether any is hidden.
    /// </summary>
    private bool FitItems(int aWidth)
    {
      int lRight = 0;
      bool lHidden = false;
      for (int i = 0; i < FItems.Controls.Count; i++)
      {
        Control lItem = FItems.Controls[i];
        int lLimit = i == 0 ? Math.Max(30, aWidth - 24) : int.MaxValue;
        if (ItemMaxWidth > 0)
          lLimit = Math.Min(lLimit, ItemMaxWidth);
        Control lName = lItem.Controls[0];
        lName.MaximumSize = lLimit == int.MaxValue ? Size.Empty : new Size(lLimit, lName.Font.Height + 2);
        lRight += lItem.PreferredSize.Width + lItem.Margin.Horizontal;
        // Visible reads false while the strip itself is hidden, so the decision is kept apart.
        bool lFits = i == 0 || (!lHidden && lRight <= aWidth);
        lItem.Visible = lFits;
        lHidden |= !lFits;
      }
      return lHidden;
    }

    /// <summary>
    /// The drop-down is no child of the strip, so it (and its grid) goes with the strip.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && FPopup != null)
        FPopup.Dispose();
      base.Dispose(disposing);
    }

    /// <summary>
    /// Drops down the list of all sessions (made once; Mono keeps closed drop-downs in use, so they are reused).
    /// </summary>
    private void ShowPopup()
    {
      bool lUseLayout = FPopupEditLayout.UseLayout && !string.IsNullOrEmpty(FPopupEditLayout.LayoutFileName);
      if (FPopup == null)
      {
        FPopupGrid = new GridControl { Size = new Size(Math.Max(Width, 260), 160) };
        FPopupView = new GridView();
        FPopupGrid.MainView = FPopupView;
        GridColumn lName = new GridColumn { FieldName = "ItemName", Caption = "Name", Name = "colName", Width = 180 };
        GridColumn lTime = new GridColumn { FieldName = "ModifiedTime", Caption = "Modified", Name = "colModified", Width = 110 };
        FPopupView.Columns.Add(lName);
        FPopupView.Columns.Add(lTime);
        lName.VisibleIndex = 0;
        lTime.VisibleIndex = 1;
        FPopupView.OptionsBehavior.Editable = false;
        // An unknown time (a workload opened from the Open dialog has none) is left blank, as the Recent list does.
        FPopupView.CustomColumnDisplayText += (s, e) => { if (e.Column == lTime && DateTime.MinValue.Equals(e.Value)) e.DisplayText = string.Empty; };
        if (lUseLayout)
          SaveLoadLayout.LoadCommonGridView(FPopupEditLayout.LayoutResourceManager, FPopupView, FPopupEditLayout.LayoutFileName);
        ToolStripControlHost lHost = new ToolStripControlHost(FPopupGrid) { Margin = Padding.Empty, Padding = Padding.Empty, AutoSize = false, Size = FPopupGrid.Size };
        FPopup = new ToolStripDropDown { Padding = new Padding(1) };
        FPopup.Items.Add(lHost);
        FPopupView.RowCellClick += (s, e) =>
        {
          object lItem = FPopupView.GetRow(e.RowHandle);
          FPopup.Close();
          if (lItem != null && ItemClicked != null)
            ItemClicked(this, new RecentItemClickedEventArgs(lItem));
        };
        FPopup.Closed += (s, e) =>
        {
          if (FPopupEditLayout.UseLayout && !string.IsNullOrEmpty(FPopupEditLayout.LayoutFileName))
            SaveLoadLayout.SaveCommonGridView(FPopupView, FPopupEditLayout.LayoutFileName);
        };
      }
      FPopup.BackColor = PopupFormBackColor;
      FPopupView.Appearance.Row.BackColor = PopupFormContentBackColor;
      FPopupGrid.DataSource = FDataSource;
      FPopupGrid.RefreshDataSource();
      FPopup.Show(this, new Point(Width - FPopupGrid.Width, Height));
    }
  }
}
