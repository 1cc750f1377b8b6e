using System.Drawing;
using System.Windows.Forms;
using Quest.Tuning.Common;
using Quest.Tuning.Oracle.Common;

namespace Quest.Tuning.Oracle.SQLWorkload
{
  /// <summary>
  /// The dialog that hosts a code scan (its owner adds the scan control). It closes only when CanClose agrees, so a
  /// running scan has to be stopped first.
  /// </summary>
  public class frmScan : BaseXtraForm
  {
    public delegate bool CanCloseHandler();

    public event CanCloseHandler CanClose;

    private readonly HelpProvider FHelp = new HelpProvider();

    public frmScan(HelpTopics aTopic)
    {
      Text = "Select SQL Found by the Scan";
      ClientSize = new Size(760, 520);
      MinimumSize = new Size(480, 320);
      StartPosition = FormStartPosition.CenterParent;
      MinimizeBox = false;
      ShowInTaskbar = false;
      FHelp.HelpNamespace = TOracleCommon.GetOracleHelpFile();
      THelpFile.AssignHelpTopic(FHelp, this, aTopic);
    }

    protected override void OnFormClosing(FormClosingEventArgs e)
    {
      if (CanClose != null && !CanClose())
        e.Cancel = true;
      base.OnFormClosing(e);
    }
  }
}
