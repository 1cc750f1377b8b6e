// Stand-in for DevExpress XtraTreeList.Columns' TreeListColumn: one column of a TreeList.
using System.ComponentModel;
using DevExpress.Utils;

namespace DevExpress.XtraTreeList.Columns
{
  public class TreeListColumn : Component
  {
    private string FCaption;
    /// <summary>
    /// Changing these after the column is added doesn't refresh the stub's list, unlike DevExpress.
    /// </summary>
    public string Name { get; set; }
    public string FieldName { get; set; } = "";
    public string Caption { get { return FCaption ?? FieldName; } set { FCaption = value; } }
    public bool Visible { get; set; } = true;
    public int VisibleIndex { get; set; } = -1;
    public int Width { get; set; } = 120;
    public int AbsoluteIndex { get; internal set; }
    public AppearanceObject AppearanceCell { get; } = new AppearanceObject();
    public AppearanceObject AppearanceHeader { get; } = new AppearanceObject();
  }
}
