using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Quest.Tuning.Common
{
  /// <summary>
  /// A breadcrumb bar: the trail of places visited (Items), one of them current. A click on an item makes it
  /// current; an item's arrow lists its ChildList and a pick there replaces the trail after it; a new item added
  /// from the current one replaces the items after the current one. Every such change is a history action that
  /// GoToPreviousHistoryAction/GoToNextHistoryAction move along. SelectionChanged tells which item to show.
  /// </summary>
  public class ucBreadCrumb : BaseXtraUserControl
  {
    /// <summary>
    /// One history action: the trail and its current item at that time.
    /// </summary>
    private class HistoryEntry
    {
      public BreadCrumbItem[] Items;
      public int Current;
    }

    private readonly BreadCrumbItemCollection FItems = new BreadCrumbItemCollection();
    private readonly List<HistoryEntry> FHistory = new List<HistoryEntry>();
    private readonly FlowLayoutPanel FPanel;
    private int FHistoryPosition = -1;
    private int FCurrent = -1;
    private int FChanging;

    public ucBreadCrumb()
    {
      FPanel = new FlowLayoutPanel { Dock = DockStyle.Fill, WrapContents = false, BackColor = Color.Transparent, Margin = Padding.Empty };
      Controls.Add(FPanel);
    }

    public event EventHandler HistoryActionChanged;
    public event ItemAddedEventHandler ItemAdded;
    public event RequestChildListEventHandler RequestChildList;
    public event SelectionChangedEventHandler SelectionChanged;

    public BreadCrumbItemCollection Items
    {
      get { return FItems; }
    }

    public BreadCrumbItem CurrentItem
    {
      get { return FCurrent >= 0 && FCurrent < FItems.Count ? FItems[FCurrent] : null; }
    }

    /// <summary>
    /// Position of the current item (-1: none). Kept and put back with the trail through UIStore; set between
    /// BeginChangingCurrentItem and EndChangingCurrentItem it takes effect at the end.
    /// </summary>
    public int CurrentItemIndex
    {
      get { return FCurrent; }
      set
      {
        FCurrent = Math.Min(value, FItems.Count - 1);
        if (FChanging == 0)
          Navigated();
      }
    }

    public bool CanGoToPreviousHistoryAction
    {
      get { return FHistoryPosition > 0; }
    }

    public bool CanGoToNextHistoryAction
    {
      get { return FHistoryPosition < FHistory.Count - 1; }
    }

    #region Changing the trail
    /// <summary>
    /// Adds an item after the current one (dropping the items after it). aParentChildList, when given, becomes the
    /// current item's list, so its drop-down offers the new item's siblings. The new item becomes current.
    /// </summary>
    public void AddItemWithChangeParentChildList(string aCaption, object aData, BreadCrumbItemCollection aChildren, string aItemTypeText,
      BreadCrumbItemCollection aParentChildList, bool aAllowShowDropDown)
    {
      BreadCrumbItem lParent = CurrentItem;
      if (lParent != null && aParentChildList != null)
      {
        lParent.ChildList = aParentChildList;
        lParent.OwnerButton.SetDataSource(aParentChildList);
      }
      BreadCrumbItem lItem = new BreadCrumbItem(aCaption, aData, aChildren, aAllowShowDropDown);
      lItem.ItemTypeText = aItemTypeText;
      AppendAfter(FCurrent, lItem);
    }

    /// <summary>
    /// Puts a stored trail on the bar; the last item becomes current unless CurrentItemIndex is set before
    /// EndChangingCurrentItem.
    /// </summary>
    public void AddRangeItems(BreadCrumbItemCollection aItems)
    {
      foreach (BreadCrumbItem lItem in aItems)
      {
        FItems.Add(lItem);
        CreateButton(lItem);
        OnItemAdded(new ItemAddedArgs(AddItemAction.BeforeHistoryAction, FItems.Count - 1));
      }
      FCurrent = FItems.Count - 1;
      if (FChanging == 0)
        Navigated();
      else
        LayoutButtons();
    }

    public void BeginChangingCurrentItem()
    {
      FChanging++;
    }

    public void EndChangingCurrentItem()
    {
      if (FChanging > 0 && --FChanging == 0)
        Navigated();
    }

    /// <summary>
    /// Empties the bar and its history.
    /// </summary>
    public void ClearData()
    {
      foreach (HistoryEntry lEntry in FHistory)
        foreach (BreadCrumbItem lItem in lEntry.Items)
          if (lItem.OwnerButton != null && !lItem.OwnerButton.IsDisposed)
            lItem.OwnerButton.Dispose();
      FItems.Clear();
      FHistory.Clear();
      FHistoryPosition = -1;
      FCurrent = -1;
      LayoutButtons();
      OnHistoryActionChanged();
    }

    public void GoToPreviousHistoryAction()
    {
      if (CanGoToPreviousHistoryAction)
        Restore(FHistory[--FHistoryPosition]);
    }

    public void GoToNextHistoryAction()
    {
      if (CanGoToNextHistoryAction)
        Restore(FHistory[++FHistoryPosition]);
    }

    /// <summary>
    /// A click on the item at aIndex makes it current.
    /// </summary>
    internal void SelectItem(int aIndex)
    {
      if (aIndex >= 0 && aIndex != FCurrent)
      {
        FCurrent = aIndex;
        Navigated();
      }
    }

    /// <summary>
    /// A pick in the drop-down of the item at aIndex: the entry becomes the next item and current.
    /// </summary>
    internal void NavigateToChild(int aIndex, BreadCrumbItem aChild)
    {
      BreadCrumbItem lItem = new BreadCrumbItem(aChild.Caption, aChild.Data, aChild.ChildList, aChild.AllowShowDorpDown);
      lItem.ItemTypeText = aChild.ItemTypeText;
      AppendAfter(aIndex, lItem);
    }

    /// <summary>
    /// Lets the owner supply the entries of the drop-down of the item at aIndex.
    /// </summary>
    internal void RefreshChildList(int aIndex)
    {
      RequestChildListArgs lArgs = new RequestChildListArgs(aIndex);
      if (RequestChildList != null)
        RequestChildList(this, lArgs);
      BreadCrumbItem lItem = FItems[aIndex];
      if (lArgs.Handled && lArgs.ChildList != null)
        lItem.ChildList = lArgs.ChildList;
      lItem.OwnerButton.SetDataSource(lItem.ChildList);
    }

    private void AppendAfter(int aIndex, BreadCrumbItem aItem)
    {
      if (aIndex + 1 < FItems.Count)
        FItems.RemoveRange(aIndex + 1, FItems.Count - aIndex - 1);
      FItems.Add(aItem);
      CreateButton(aItem);
      FCurrent = FItems.Count - 1;
      OnItemAdded(new ItemAddedArgs(AddItemAction.EndOfHistoryAction, FCurrent));
      Navigated();
    }

    /// <summary>
    /// Records the trail as a new history action (dropping any forward actions) and shows the current item.
    /// </summary>
    private void Navigated()
    {
      if (FHistoryPosition + 1 < FHistory.Count)
        FHistory.RemoveRange(FHistoryPosition + 1, FHistory.Count - FHistoryPosition - 1);
      FHistory.Add(new HistoryEntry { Items = FItems.ToArray(), Current = FCurrent });
      FHistoryPosition = FHistory.Count - 1;
      LayoutButtons();
      OnHistoryActionChanged();
      OnSelectionChanged(new SelectionChangedArgs(FCurrent));
    }

    private void Restore(HistoryEntry aEntry)
    {
      FItems.Clear();
      FItems.AddRange(aEntry.Items);
      FCurrent = aEntry.Current;
      LayoutButtons();
      OnHistoryActionChanged();
      OnSelectionChanged(new SelectionChangedArgs(FCurrent));
    }
    #endregion

    #region Buttons
    private void CreateButton(BreadCrumbItem aItem)
    {
      BreadCrumbButton lButton = new BreadCrumbButton(this, aItem);
      lButton.SetDataSource(aItem.ChildList);
      aItem.OwnerButton = lButton;
    }

    private void LayoutButtons()
    {
      FPanel.SuspendLayout();
      FPanel.Controls.Clear();
      foreach (BreadCrumbItem lItem in FItems)
      {
        FPanel.Controls.Add(lItem.OwnerButton);
        lItem.OwnerButton.UpdateWidth(FPanel.ClientSize.Height);
      }
      FPanel.ResumeLayout();
      FPanel.Invalidate(true);
    }

    protected override void OnResize(EventArgs e)
    {
      base.OnResize(e);
      if (FPanel != null)
        foreach (Control lButton in FPanel.Controls)
          lButton.Height = FPanel.ClientSize.Height;
    }
    #endregion

    protected virtual void OnItemAdded(ItemAddedArgs e)
    {
      if (ItemAdded != null)
        ItemAdded(this, e);
    }

    protected virtual void OnSelectionChanged(SelectionChangedArgs e)
    {
      if (SelectionChanged != null)
        SelectionChanged(this, e);
    }

    protected virtual void OnHistoryActionChanged()
    {
      if (HistoryActionChanged != null)
        HistoryActionChanged(this, EventArgs.Empty);
    }
  }
}
