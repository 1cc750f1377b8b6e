using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using OracleDb;
using Quest.Tuning.Common;
using Quest.Tuning.Oracle.ConnectionPoolWrapper;

namespace Quest.Tuning.Oracle.SQLWorkload
{
  /// <summary>
  /// Shows how the source database keeps AWR data: how many days of snapshots it holds (Retention) and how many
  /// top statements a snapshot captures (TopNSQL, 0 for the database's default, i.e. no fixed number).
  /// </summary>
  public class ucAWRSettingDisplay : BaseXtraUserControl
  {
    private readonly Label FText = new Label { Dock = DockStyle.Fill, AutoEllipsis = true, ForeColor = Color.DimGray, TextAlign = ContentAlignment.MiddleLeft };
    private int FTopNSQL;
    private int FRetention;
    // Stored criteria keep no snapshot interval: the one last read is shown again with the settings it was read with.
    private string FInterval;
    private string FIntervalOf;

    public ucAWRSettingDisplay()
    {
      Controls.Add(FText);
    }

    public void Clear()
    {
      FTopNSQL = FRetention = 0;
      FText.Text = string.Empty;
    }

    public void GetData(out int aTopNSQL, out int aRetention)
    {
      aTopNSQL = FTopNSQL;
      aRetention = FRetention;
    }

    public void SetData(int aTopNSQL, int aRetention)
    {
      FTopNSQL = aTopNSQL;
      FRetention = aRetention;
      FText.Text = aRetention <= 0 && aTopNSQL <= 0 ? string.Empty : Describe(Describe(null) == FIntervalOf ? FInterval : null);
    }

    private string Describe(string aInterval)
    {
      return string.Format("AWR settings: snapshots kept for {0} day(s){1}; top SQL per snapshot: {2}.", FRetention, aInterval,
        FTopNSQL > 0 ? FTopNSQL.ToString() : "DEFAULT");
    }

    /// <summary>
    /// Reads the AWR settings of the profile's database (when aPrivilege allows reading AWR) and shows them.
    /// </summary>
    public void PerformQueryAndDisplayResult(ConnectionPrivilege aPrivilege, string aConnectionProfile)
    {
      Clear();
      if (aPrivilege == null || !aPrivilege.PrivUIA.AWR.bHaveAccess)
      {
        FText.Text = aPrivilege == null ? string.Empty : "AWR settings are not available: " + aPrivilege.PrivUIA.AWR.ErrorReasonShort;
        return;
      }
      OracleSession lSession = TConnectionManager.GetSession(aConnectionProfile);
      if (lSession == null)
      {
        return;
      }
      DataRow[] lSnaps;
      try
      {
        lSnaps = lSession.GetSnapshots(null, null).Select();
      }
      catch (OracleDbException ex)
      {
        FText.Text = "AWR settings are not available: " + ex.Message;
        return;
      }
      string lInterval = string.Empty;
      if (lSnaps.Length > 0)
      {
        DateTime lFirst = lSnaps.Min(r => (DateTime)r["BEGIN_INTERVAL_TIME"]);
        DateTime lLast = lSnaps.Max(r => (DateTime)r["END_INTERVAL_TIME"]);
        FRetention = Math.Max(1, (int)Math.Ceiling((lLast - lFirst).TotalDays));
        double[] lMinutes = lSnaps.Select(r => ((DateTime)r["END_INTERVAL_TIME"] - (DateTime)r["BEGIN_INTERVAL_TIME"]).TotalMinutes).OrderBy(m => m).ToArray();
        lInterval = string.Format(", taken every {0:0} minutes", lMinutes[lMinutes.Length / 2]);
      }
      FText.Text = Describe(lInterval);
      FInterval = lInterval;
      FIntervalOf = Describe(null);
    }
  }
}
