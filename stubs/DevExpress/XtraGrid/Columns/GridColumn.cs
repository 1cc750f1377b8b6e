// Stand-in for DevExpress XtraGrid.Columns' GridColumn: a bound (FieldName) or unbound column of a grid view.
using System;
using System.ComponentModel;
using System.Text;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid.Columns
{
  public class GridColumn : Component
  {
    private string FCaption = "";
    private bool FVisible;
    private int FVisibleIndex = -1;
    private int FWidth = 75;
    private string FFieldName = "";
    private ColumnSortOrder FSortOrder;

    public GridColumn()
    {
      AppearanceCell.Changed += (s, e) => Changed();
      AppearanceHeader.Changed += (s, e) => Changed();
    }

    public ColumnView View { get; internal set; }
    public string Name { get; set; }
    public object Tag { get; set; }
    public string UnboundExpression { get; set; } = "";
    public OptionsColumn OptionsColumn { get; } = new OptionsColumn();
    public FormatInfo DisplayFormat { get; } = new FormatInfo();
    public AppearanceObjectEx AppearanceCell { get; } = new AppearanceObjectEx();
    public AppearanceObjectEx AppearanceHeader { get; } = new AppearanceObjectEx();
    public ShowButtonModeEnum ShowButtonMode { get; set; }
    public ColumnSortMode SortMode { get; set; }
    public int MinWidth { get; set; } = 20;
    public string ToolTip { get; set; }
    public int AbsoluteIndex { get { return View == null ? -1 : View.Columns.IndexOf(this); } }

    /// <summary>Whether Visible or VisibleIndex was ever set (a designer column with neither is shown by default).</summary>
    internal bool VisibilitySet { get; private set; }

    public string FieldName { get { return FFieldName; } set { FFieldName = value ?? ""; Changed(); } }
    public string Caption { get { return FCaption; } set { FCaption = value ?? ""; Changed(); } }

    public UnboundColumnType UnboundType { get; set; }
    public bool IsUnbound { get { return UnboundType != UnboundColumnType.Bound; } }

    private RepositoryItem FColumnEdit;
    public RepositoryItem ColumnEdit { get { return FColumnEdit; } set { FColumnEdit = value; Changed(); } }
    /// <summary>
    /// RealColumnEdit only hands back ColumnEdit in this stub, so it is null when no editor was
    /// assigned. In DevExpress, the grid gives back the editor it actually uses for the column, a
    /// default one when ColumnEdit is unset.
    /// </summary>
    public RepositoryItem RealColumnEdit { get { return FColumnEdit; } }

    public int Width { get { return FWidth; } set { FWidth = Math.Max(MinWidth, value); Changed(); } }
    /// <summary>
    /// VisibleWidth always equals Width in this stub. In the DevExpress grid it reports the width
    /// the column is actually shown at, which can differ, for example when the view sizes its
    /// columns automatically.
    /// </summary>
    public int VisibleWidth { get { return FWidth; } }

    public ColumnSortOrder SortOrder
    {
      get { return FSortOrder; }
      set { FSortOrder = value; View?.SetColumnSortOrder(this, value); }
    }

    public int SortIndex { get { return View == null ? -1 : View.SortInfo.IndexOf(this); } }
    public int GroupIndex { get { return View == null ? -1 : View.GroupIndexOf(this); } }

    public bool Visible
    {
      get { return FVisible; }
      set
      {
        VisibilitySet = true;
        if (FVisible == value) return;
        FVisible = value;
        if (View != null) View.ColumnVisibilityChanged(this, value ? int.MaxValue : -1);
        else FVisibleIndex = value ? int.MaxValue : -1;
      }
    }

    public int VisibleIndex
    {
      get { return FVisible ? FVisibleIndex : -1; }
      set
      {
        VisibilitySet = true;
        FVisible = value >= 0;
        if (View != null) View.ColumnVisibilityChanged(this, value);
        else FVisibleIndex = value;
      }
    }

    internal void SetVisibleIndexRaw(int aIndex) { FVisibleIndex = aIndex; FVisible = aIndex >= 0; }
    internal void SetSortOrderRaw(ColumnSortOrder aOrder) { FSortOrder = aOrder; }

    /// <summary>The header text: Caption, or the field name split into words.</summary>
    public string GetCaption()
    {
      if (!string.IsNullOrEmpty(FCaption)) return FCaption;
      var lText = new StringBuilder();
      for (int i = 0; i < FFieldName.Length; i++)
      {
        var lChar = FFieldName[i];
        if (lChar == '_') { lText.Append(' '); continue; }
        if (i > 0 && char.IsUpper(lChar) && char.IsLower(FFieldName[i - 1])) lText.Append(' ');
        lText.Append(lChar);
      }
      return lText.ToString();
    }

    public string GetTextCaption() { return GetCaption(); }

    private void Changed() { View?.LayoutChanged(); }

    public override string ToString() { return GetCaption(); }
  }
}
