// Stand-in for DevExpress XtraGrid.Views.Grid's option objects and appearance set of a grid view.
using DevExpress.Utils;

namespace DevExpress.XtraGrid.Views.Grid
{
  public class GridOptionsBehavior
  {
    public bool Editable { get; set; } = true;
    public bool ReadOnly { get; set; }
    public bool AutoExpandAllGroups { get; set; }
    public bool ImmediateUpdateRowPosition { get; set; } = true;
    public bool AllowIncrementalSearch { get; set; }
  }

  public class GridOptionsCustomization
  {
    public bool AllowColumnMoving { get; set; } = true;
    public bool AllowColumnResizing { get; set; } = true;
    public bool AllowFilter { get; set; } = true;
    public bool AllowGroup { get; set; } = true;
    public bool AllowQuickHideColumns { get; set; } = true;
    public bool AllowSort { get; set; } = true;
  }

  public class GridOptionsDetail
  {
    public bool ShowDetailTabs { get; set; } = true;
    public bool EnableMasterViewMode { get; set; } = true;
  }

  public class GridOptionsMenu
  {
    public bool EnableColumnMenu { get; set; } = true;
    public bool EnableGroupPanelMenu { get; set; } = true;
    public bool EnableFooterMenu { get; set; } = true;
  }

  public class GridOptionsSelection
  {
    public bool EnableAppearanceFocusedCell { get; set; } = true;
    public bool EnableAppearanceFocusedRow { get; set; } = true;
    public bool EnableAppearanceHideSelection { get; set; } = true;
    public bool MultiSelect { get; set; }
  }

  /// <summary>
  /// Setting any option here only stores the value and notifies nothing, so the view changes on its
  /// next paint or layout call; DevExpress options report each change to their view, which updates
  /// at once.
  /// </summary>
  public class GridOptionsView
  {
    public bool ShowIndicator { get; set; } = true;
    public bool ColumnAutoWidth { get; set; } = true;
    public GroupDrawMode GroupDrawMode { get; set; }
    public bool ShowColumnHeaders { get; set; } = true;
    public bool ShowGroupExpandCollapseButtons { get; set; } = true;
    public bool ShowGroupedColumns { get; set; }
    public bool ShowGroupPanel { get; set; } = true;
    public DefaultBoolean ShowHorizontalLines { get; set; } = DefaultBoolean.Default;
    public DefaultBoolean ShowVerticalLines { get; set; } = DefaultBoolean.Default;
    public bool EnableAppearanceEvenRow { get; set; }
    public bool EnableAppearanceOddRow { get; set; }
    public bool RowAutoHeight { get; set; }
    public bool ShowFooter { get; set; }
    public bool ShowBands { get; set; } = true;
  }

  public class GridViewAppearances
  {
    public AppearanceObject Row { get; } = new AppearanceObject();
    public AppearanceObject EvenRow { get; } = new AppearanceObject();
    public AppearanceObject OddRow { get; } = new AppearanceObject();
    public AppearanceObject FocusedRow { get; } = new AppearanceObject();
    public AppearanceObject FocusedCell { get; } = new AppearanceObject();
    public AppearanceObject SelectedRow { get; } = new AppearanceObject();
    public AppearanceObject HideSelectionRow { get; } = new AppearanceObject();
    public AppearanceObject HeaderPanel { get; } = new AppearanceObject();
    public AppearanceObject GroupRow { get; } = new AppearanceObject();
    public AppearanceObject Empty { get; } = new AppearanceObject();
    public AppearanceObject HorzLine { get; } = new AppearanceObject();
    public AppearanceObject VertLine { get; } = new AppearanceObject();
    public AppearanceObject BandPanel { get; } = new AppearanceObject();
  }
}
