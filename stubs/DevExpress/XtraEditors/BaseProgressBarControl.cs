// Stand-in for DevExpress XtraEditors' BaseProgressBarControl: a control hosting a WinForms ProgressBar.
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
  public class BaseProgressBarControl : BaseEdit
  {
    protected readonly ProgressBar FBar = new ProgressBar();

    public BaseProgressBarControl()
    {
      SetInnerControl(FBar);
      Size = new Size(100, 18);
    }
  }
}
