// Stand-in for DevExpress Data's sort order, unbound column kinds and selection-changed event shape.
using System;
using System.ComponentModel;

namespace DevExpress.Data
{
  /// <summary>
  /// A parameterless SelectionChangedEventArgs reports a Refresh whose ControllerRow is
  /// int.MinValue.
  /// </summary>
  public enum ColumnSortOrder { None, Ascending, Descending }
  public enum UnboundColumnType { Bound, Integer, Decimal, DateTime, String, Boolean, Object }

  public class SelectionChangedEventArgs : EventArgs
  {
    public SelectionChangedEventArgs() : this(CollectionChangeAction.Refresh, int.MinValue) { }
    public SelectionChangedEventArgs(CollectionChangeAction aAction, int aControllerRow) { Action = aAction; ControllerRow = aControllerRow; }
    public CollectionChangeAction Action { get; }
    public int ControllerRow { get; }
  }

  public delegate void SelectionChangedEventHandler(object sender, SelectionChangedEventArgs e);
}
