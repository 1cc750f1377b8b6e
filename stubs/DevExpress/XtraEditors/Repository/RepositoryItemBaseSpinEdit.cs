// Stand-in for DevExpress XtraEditors.Repository's RepositoryItemBaseSpinEdit: the base settings of spin editors.
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;

namespace DevExpress.XtraEditors.Repository
{
  public class RepositoryItemBaseSpinEdit : RepositoryItemButtonEdit
  {
  }
}
