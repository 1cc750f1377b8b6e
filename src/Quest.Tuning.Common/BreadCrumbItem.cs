namespace Quest.Tuning.Common
{
  /// <summary>
  /// One place on the breadcrumb bar: its caption, the page data it stands for, the entries its drop-down offers
  /// (ChildList) and what kind of entries those are (ItemTypeText). OwnerButton is the bar's button showing it.
  /// </summary>
  public class BreadCrumbItem
  {
    public BreadCrumbItem(string aCaption, object aData)
      : this(aCaption, aData, null, true)
    {
    }

    public BreadCrumbItem(string aCaption, object aData, BreadCrumbItemCollection aChildList)
      : this(aCaption, aData, aChildList, true)
    {
    }

    public BreadCrumbItem(string aCaption, object aData, BreadCrumbItemCollection aChildList, bool aAllowShowDropDown)
    {
      Caption = aCaption;
      Data = aData;
      ChildList = aChildList;
      AllowShowDorpDown = aAllowShowDropDown;
    }

    /// <summary>
    /// The item shows its drop-down arrow only when this is set and it has a ChildList.
    /// </summary>
    public bool AllowShowDorpDown { get; set; }
    public string Caption { get; set; }
    public BreadCrumbItemCollection ChildList { get; set; }
    public object Data { get; set; }
    public string ItemTypeText { get; set; }
    public BreadCrumbButton OwnerButton { get; internal set; }

    /// <summary>
    /// A copy that is on no bar.
    /// </summary>
    internal BreadCrumbItem Clone()
    {
      BreadCrumbItem lItem = new BreadCrumbItem(Caption, Data, ChildList, AllowShowDorpDown);
      lItem.ItemTypeText = ItemTypeText;
      return lItem;
    }
  }
}
