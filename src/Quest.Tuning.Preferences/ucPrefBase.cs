using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Quest.Tuning.Common;

namespace Quest.Tuning.Preferences
{
  /// <summary>
  /// Base of a preferences page: the page's settings go into grpContent (a captioned group filling the page above
  /// a spacer, pnlSpace, at the bottom).
  /// </summary>
  public class ucPrefBase : BaseXtraUserControl
  {
    protected GroupControl grpContent;
    protected PanelControl pnlSpace;

    public ucPrefBase()
    {
      grpContent = new GroupControl();
      pnlSpace = new PanelControl();
      SuspendLayout();
      pnlSpace.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      pnlSpace.Dock = DockStyle.Bottom;
      pnlSpace.Height = 8;
      pnlSpace.Name = "pnlSpace";
      grpContent.Dock = DockStyle.Fill;
      grpContent.Name = "grpContent";
      grpContent.Padding = new Padding(6);
      Controls.Add(grpContent);
      Controls.Add(pnlSpace);
      Name = "ucPrefBase";
      Size = new Size(450, 400);
      ResumeLayout(false);
    }
  }
}
