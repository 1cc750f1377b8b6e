/*
 * Builds a fixed-size modal notice with an Accept and a Cancel button, both of which close the
 * form with their own DialogResult. Accept starts disabled and is enabled only while the
 * confirmation box is ticked, so the user must tick it before accepting. Cancel, Escape and the
 * close box give Cancel. A HelpProvider connects the form to the Oracle help file and the given
 * topic.
 */
using System.Drawing;
using System.Windows.Forms;
using Quest.Tuning.Common;
using Quest.Tuning.Oracle.Common;

namespace Quest.Tuning.Oracle.SQLWorkload
{
  /// <summary>
  /// The Oracle licensing notice shown before AWR is used: AWR belongs to the separately licensed Diagnostics
  /// Pack. It returns OK only when the user confirms the licence and accepts; anything else is a refusal.
  /// </summary>
  public class frmLicenseAgreement : BaseXtraForm
  {
    private const string cNotice =
      "The Automatic Workload Repository (AWR) is part of the Oracle Diagnostics Pack, which Oracle licenses separately " +
      "from the database. Reading AWR snapshots and their statements (the DBA_HIST views) is allowed only on databases " +
      "licensed for the Oracle Diagnostics Pack.\r\n\r\n" +
      "Collect a workload from AWR only if every database you collect from holds that licence. Otherwise choose Cancel and " +
      "collect the workload from the SQL area or from SQL you enter instead.";

    private readonly CheckBox FConfirm = new CheckBox { Text = "The databases I collect from are licensed for the Oracle Diagnostics Pack", AutoSize = true };
    /// <summary>
    /// Starts disabled; the CheckedChanged handler below turns it on while the confirmation box is
    /// ticked.
    /// </summary>
    private readonly Button FAccept = new Button { Text = "Accept", DialogResult = DialogResult.OK, Enabled = false };
    private readonly Button FCancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
    private readonly HelpProvider FHelp = new HelpProvider();

    public frmLicenseAgreement(HelpTopics aTopic)
    {
      Text = "Oracle Licensing Agreement";
      FormBorderStyle = FormBorderStyle.FixedDialog;
      StartPosition = FormStartPosition.CenterParent;
      MinimizeBox = MaximizeBox = ShowInTaskbar = false;
      ClientSize = new Size(520, 260);
      // The notice is read-only and out of the tab order, so keyboard focus moves among the check
      // box and the buttons.
      TextBox lNotice = new TextBox { Text = cNotice, Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Vertical, Location = new Point(12, 12), Size = new Size(496, 160), TabStop = false };
      FConfirm.Location = new Point(12, 184);
      FAccept.Location = new Point(352, 222);
      FCancel.Location = new Point(433, 222);
      Controls.AddRange(new Control[] { lNotice, FConfirm, FAccept, FCancel });
      // Enter and Escape go to the two buttons; the DialogResult set on each button closes the
      // modal form with that result.
      AcceptButton = FAccept;
      CancelButton = FCancel;
      // Unticking disables Accept again, so the button's state always follows the box.
      FConfirm.CheckedChanged += (s, e) => FAccept.Enabled = FConfirm.Checked;
      // Points the help provider at the Oracle help file; THelpFile.AssignHelpTopic then ties
      // aTopic to this form.
      FHelp.HelpNamespace = TOracleCommon.GetOracleHelpFile();
      THelpFile.AssignHelpTopic(FHelp, this, aTopic);
    }
  }
}
