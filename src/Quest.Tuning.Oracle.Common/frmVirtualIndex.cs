using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using OracleDb;
using Quest.Tuning.Common;
using Quest.Tuning.Oracle.ConnectionPoolWrapper;

namespace Quest.Tuning.Oracle.Common
{
  /// <summary>
  /// Asks before a run that would meet virtual indexes left in a schema (indexes the dictionary lists as objects
  /// without a real index behind them). FillIndexInfo finds them; OK goes on regardless, Cancel stops.
  /// </summary>
  public class frmVirtualIndex : BaseXtraForm
  {
    private readonly string FConnectionProfile;
    private readonly Label FMessage = new Label();
    private readonly ListBox FIndexes = new ListBox();

    public frmVirtualIndex(TBaseCommon.ProductModule aModule, string aConnectionProfile, string aWarning)
    {
      FConnectionProfile = aConnectionProfile;
      Text = "Virtual Indexes Found";
      ClientSize = new Size(460, 300);
      StartPosition = FormStartPosition.CenterParent;
      MinimizeBox = MaximizeBox = false;
      ShowInTaskbar = false;
      Label lWarning = new Label { Text = aWarning, Dock = DockStyle.Top, Height = 36, Padding = new Padding(6, 6, 6, 0) };
      FMessage.Dock = DockStyle.Top;
      FMessage.Height = 40;
      FMessage.Padding = new Padding(6, 4, 6, 0);
      FIndexes.Dock = DockStyle.Fill;
      FIndexes.IntegralHeight = false;
      Button lOK = new Button { Text = "Continue", DialogResult = DialogResult.OK };
      Button lCancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
      FlowLayoutPanel lButtons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 36, FlowDirection = FlowDirection.RightToLeft, Padding = new Padding(4) };
      lButtons.Controls.AddRange(new Control[] { lCancel, lOK });
      Controls.Add(FIndexes);
      Controls.Add(FMessage);
      Controls.Add(lWarning);
      Controls.Add(lButtons);
      AcceptButton = lOK;
      CancelButton = lCancel;
    }

    /// <summary>
    /// Lists the virtual indexes of aSchema (the user's own when empty); false when there is none or no connection.
    /// </summary>
    public bool FillIndexInfo(string aSchema)
    {
      FIndexes.Items.Clear();
      OracleSession lSession = TConnectionManager.GetSession(FConnectionProfile);
      if (lSession == null)
        return false;
      string lSchema = string.IsNullOrEmpty(aSchema) ? lSession.CurrentSchema : aSchema;
      HashSet<string> lReal = new HashSet<string>(lSession.GetIndexes(lSchema, null).Rows.Cast<DataRow>().Select(r => Convert.ToString(r["INDEX_NAME"])));
      foreach (DataRow lRow in lSession.GetObjects(lSchema, "INDEX").Rows)
      {
        string lName = Convert.ToString(lRow["OBJECT_NAME"]);
        if (!lReal.Contains(lName))
          FIndexes.Items.Add(lSchema + "." + lName);
      }
      FMessage.Text = string.Format("{0} virtual index(es) remain in schema {1}. They may change the plans the search compares. Continue?", FIndexes.Items.Count, lSchema);
      return FIndexes.Items.Count > 0;
    }
  }
}
