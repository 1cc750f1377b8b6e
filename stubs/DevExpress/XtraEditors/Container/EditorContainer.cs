// Stand-in for DevExpress XtraEditors.Container's EditorContainer: a control that owns repository items (the grid's base).
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors.Container
{
  public class EditorContainer : Control
  {
    public RepositoryItemCollection RepositoryItems { get; } = new RepositoryItemCollection();
    public object MenuManager { get; set; }
  }
}
