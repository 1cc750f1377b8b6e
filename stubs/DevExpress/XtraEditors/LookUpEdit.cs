// Stand-in for DevExpress XtraEditors' LookUpEdit: lists the DataSource rows by DisplayMember; EditValue is the ValueMember.
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
  public class LookUpEdit : LookUpEditBase
  {
    public new RepositoryItemLookUpEdit Properties { get { return (RepositoryItemLookUpEdit)base.Properties; } }
    protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemLookUpEdit(); }
    protected override int DropDownRows { get { return Properties.DropDownRows > 0 ? Properties.DropDownRows : 7; } }
  }
}
