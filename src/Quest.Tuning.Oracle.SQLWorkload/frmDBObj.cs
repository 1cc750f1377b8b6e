/*
 * Builds a browse dialog in code. Init stores the connection string, lists the schemas and selects
 * one. Each change of schema or type runs FillObjects, which lists that schema's objects of that
 * type. Each object selection runs ShowSource, which asks the OnGetDLL handler for the object's
 * source. Scan is enabled only while a fetched source is shown, and after OK the caller reads
 * GetScanCriteria and GetDisplayedDDLText.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using OracleDb;
using Quest.Tuning.Common;
using Quest.Tuning.Oracle.Common;
using Quest.Tuning.Oracle.ConnectionPoolWrapper;

namespace Quest.Tuning.Oracle.SQLWorkload
{
  /// <summary>
  /// The database object browser: pick a schema, an object type whose source can be scanned and an object; its
  /// source (asked for through OnGetDLL) is shown, and OK takes that object and text to the scan.
  /// </summary>
  public class frmDBObj : BaseXtraForm
  {
    /// <summary>
    /// Gets the connection string and criteria naming the schema, type and object, and returns the
    /// source text; null or empty means none.
    /// </summary>
    public delegate string OnGetDLLHandler(string aConnectionString, ScanCriteria aCriteria);

    public event OnGetDLLHandler OnGetDLL;

    private readonly Label FConnection = new Label();
    private readonly ComboBox FSchemas = new ComboBox();
    private readonly ComboBox FTypes = new ComboBox();
    private readonly ListBox FObjects = new ListBox();
    private readonly SQLTextEditorCtrl FSource = new SQLTextEditorCtrl();
    private readonly Button FOK = new Button();
    private readonly HelpProvider FHelp = new HelpProvider();
    private readonly SplitContainer FSplit = new SplitContainer { Dock = DockStyle.Fill };
    private string FConnectionString;
    private ScanCriteria FCriteria;

    public frmDBObj(HelpTopics aTopic)
    {
      Text = "Browse Database Object";
      ClientSize = new Size(760, 480);
      MinimumSize = new Size(480, 320);
      StartPosition = FormStartPosition.CenterParent;
      MinimizeBox = false;
      ShowInTaskbar = false;

      FConnection.SetBounds(8, 10, 240, 20);
      Label lSchema = new Label { Text = "Schema:", AutoSize = true, Location = new Point(256, 11) };
      FSchemas.SetBounds(312, 8, 160, 21);
      FSchemas.DropDownStyle = ComboBoxStyle.DropDownList;
      Label lType = new Label { Text = "Type:", AutoSize = true, Location = new Point(484, 11) };
      FTypes.SetBounds(524, 8, 150, 21);
      FTypes.DropDownStyle = ComboBoxStyle.DropDownList;
      // Lists every type except None by its display text; that text is what GetObjects and
      // DBObjType receive.
      foreach (TScannableObjectTypes lObjectType in Enum.GetValues(typeof(TScannableObjectTypes)))
      {
        if (lObjectType != TScannableObjectTypes.None)
          FTypes.Items.Add(lObjectType.ToDisplayText());
      }
      Panel lTop = new Panel { Dock = DockStyle.Top, Height = 36 };
      lTop.Controls.AddRange(new Control[] { FConnection, lSchema, FSchemas, lType, FTypes });

      FObjects.Dock = DockStyle.Fill;
      FObjects.IntegralHeight = false;
      // Mono makes a row as high as a line of text and cuts what is drawn below it, the underscores among it (and its
      // focus frame covers the row's last pixels): two pixels more show a name as it is.
      FObjects.ItemHeight += 2;
      FObjects.BackColor = SystemColors.Window;
      FSource.Dock = DockStyle.Fill;
      FSource.ReadOnly = true;
      FSource.ShowToolBar = false;
      FSplit.Panel1.Controls.Add(FObjects);
      FSplit.Panel2.Controls.Add(FSource);

      FOK.Text = "Scan";
      FOK.DialogResult = DialogResult.OK;
      FOK.Enabled = false;
      Button lCancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
      FlowLayoutPanel lButtons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 36, FlowDirection = FlowDirection.RightToLeft, Padding = new Padding(4) };
      lButtons.Controls.AddRange(new Control[] { lCancel, FOK });
      // The Fill split container is added first, so it is docked last and takes what the top and
      // bottom panels leave.
      Controls.Add(FSplit);
      Controls.Add(lTop);
      Controls.Add(lButtons);
      AcceptButton = FOK;
      CancelButton = lCancel;

      FSchemas.SelectedIndexChanged += (s, e) => FillObjects();
      FTypes.SelectedIndexChanged += (s, e) => FillObjects();
      FObjects.SelectedIndexChanged += (s, e) => ShowSource();
      FHelp.HelpNamespace = TOracleCommon.GetOracleHelpFile();
      THelpFile.AssignHelpTopic(FHelp, this, aTopic);
    }

    protected override void OnLoad(EventArgs e)
    {
      base.OnLoad(e);
      // Sets the left list pane to 220 pixels once the form is loading.
      FSplit.SplitterDistance = 220;
    }

    /// <summary>
    /// Browses aConnectionString's database (shown as aReverse) in aSchemas, starting at the user's own schema.
    /// </summary>
    public void Init(string aConnectionString, string aReverse, List<string> aSchemas)
    {
      FConnectionString = aConnectionString;
      FConnection.Text = "Connection: " + aReverse;
      FSchemas.Items.Clear();
      foreach (string lSchema in aSchemas ?? new List<string>())
        FSchemas.Items.Add(lSchema);
      // The type is selected first. If that raises SelectedIndexChanged, FillObjects returns early
      // while no schema is selected, and selecting the schema below fills the list with both set.
      FTypes.SelectedIndex = FTypes.Items.Count > 0 ? 0 : -1;
      int lOwn = FSchemas.Items.IndexOf(TConnectionManager.GetCurrentSchema(aConnectionString) ?? string.Empty);
      // If the user's own schema is not listed, the first schema is taken; an empty list leaves
      // nothing selected and the object list empty.
      FSchemas.SelectedIndex = lOwn >= 0 ? lOwn : FSchemas.Items.Count > 0 ? 0 : -1;
    }

    public ScanCriteria GetScanCriteria()
    {
      // Null unless a selected object's source was fetched.
      return FCriteria;
    }

    public string GetDisplayedDDLText()
    {
      return FSource.SQLText;
    }

    private void FillObjects()
    {
      FObjects.Items.Clear();
      // With the items just cleared, this resets the source, the criteria and the Scan button.
      ShowSource();
      OracleSession lSession = TConnectionManager.GetSession(FConnectionString);
      // Without a session, a schema or a type, the object list stays empty.
      if (lSession == null || FSchemas.SelectedItem == null || FTypes.SelectedItem == null)
        return;
      DataTable lTable = lSession.GetObjects((string)FSchemas.SelectedItem, (string)FTypes.SelectedItem);
      // Names come from the OBJECT_NAME column with duplicates removed and are sorted: rows PKG_B,
      // PKG_A, PKG_A give PKG_A, PKG_B.
      foreach (string lName in lTable.Rows.Cast<DataRow>().Select(r => Convert.ToString(r["OBJECT_NAME"])).Distinct().OrderBy(n => n))
        FObjects.Items.Add(lName);
    }

    private void ShowSource()
    {
      // Cleared first so that a failed or empty fetch leaves no earlier object's criteria or text
      // behind.
      FCriteria = null;
      FSource.SQLText = string.Empty;
      if (FObjects.SelectedItem != null && OnGetDLL != null)
      {
        ScanCriteria lCriteria = new ScanCriteria();
        lCriteria.Type = ScanType.DBObject;
        lCriteria.DBObjSchema = (string)FSchemas.SelectedItem;
        lCriteria.DBObjType = (string)FTypes.SelectedItem;
        lCriteria.DBObjName = (string)FObjects.SelectedItem;
        Cursor = Cursors.WaitCursor;
        string lSource = OnGetDLL(FConnectionString, lCriteria);
        Cursor = Cursors.Default;
        // The criteria are kept only together with a non-empty source.
        if (!string.IsNullOrEmpty(lSource))
        {
          FCriteria = lCriteria;
          FSource.SQLText = lSource;
        }
      }
      // Scan is enabled exactly when a source was fetched for the selected object.
      FOK.Enabled = FCriteria != null;
    }
  }
}
