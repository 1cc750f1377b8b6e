/*
 * Lays out a date editor and six lists in a two-column table and forwards their changes. A date
 * change raises OnDateChanged, and a list change raises OnDropDownEditValueChanged with the chart
 * change that list causes. Until it is opened, a list holds only its placeholder and the current
 * pair. On each opening it asks the owner for fresh pairs through OnGetDBKeyValuesArgument and
 * rebuilds itself, keeping the current choice. Populate shows stored criteria, and GrabInputValues
 * writes the shown values back into a CollectCriteria, with an unset date as
 * TOracleCommon.DEFAULT_DATETIME and a placeholder as null.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using Quest.Tuning.Common;
using Quest.Tuning.Oracle.Common;
using Quest.Tuning.SQLWorkload;

namespace Quest.Tuning.Oracle.SQLWorkload
{
  /// <summary>
  /// The performance repository criteria: the day, the instance (needed) and the database user, program, module,
  /// action and client information filters ("(All)": no filter). Each list holds key/value pairs the owner reads
  /// from the repository (OnGetDBKeyValuesArgument "PAInstance", "PADBUser", "PAProgram", "PAModule", "PAAction",
  /// "PAClientInfo").
  /// </summary>
  public class ucCriteriaPA : BaseXtraUserControl
  {
    private readonly DateEdit FDate = new DateEdit { Dock = DockStyle.Fill };
    private readonly ImageComboBoxEdit FInstance = new ImageComboBoxEdit { Dock = DockStyle.Fill };
    private readonly ImageComboBoxEdit FDBUser = new ImageComboBoxEdit { Dock = DockStyle.Fill };
    private readonly ImageComboBoxEdit FProgram = new ImageComboBoxEdit { Dock = DockStyle.Fill };
    private readonly ImageComboBoxEdit FModule = new ImageComboBoxEdit { Dock = DockStyle.Fill };
    private readonly ImageComboBoxEdit FAction = new ImageComboBoxEdit { Dock = DockStyle.Fill };
    private readonly ImageComboBoxEdit FClientInfo = new ImageComboBoxEdit { Dock = DockStyle.Fill };

    /// <summary>
    /// Raised on every date edit, including the one Populate makes.
    /// </summary>
    public event EventHandler OnDateChanged;

    /// <summary>
    /// A list's value changed: the instance changes both charts, the filters only the filtered one.
    /// </summary>
    public event Action<ChartDataMatchType> OnDropDownEditValueChanged;

    /// <summary>
    /// Receives the argument name of the list being opened and returns its pairs; a missing handler
    /// or a null result leaves only the placeholder and the current choice.
    /// </summary>
    public event Func<string, List<KeyValueString>> OnGetDBKeyValuesArgument;

    public ucCriteriaPA()
    {
      TableLayoutPanel lTable = new TableLayoutPanel { Dock = DockStyle.Top, AutoSize = true, ColumnCount = 2 };
      lTable.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
      lTable.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
      ucCriteriaAWR.AddRow(lTable, "Date:", FDate);
      ucCriteriaAWR.AddRow(lTable, "Instance:", FInstance);
      ucCriteriaAWR.AddRow(lTable, "DB user:", FDBUser);
      ucCriteriaAWR.AddRow(lTable, "Program:", FProgram);
      ucCriteriaAWR.AddRow(lTable, "Module:", FModule);
      ucCriteriaAWR.AddRow(lTable, "Action:", FAction);
      ucCriteriaAWR.AddRow(lTable, "Client info:", FClientInfo);
      Controls.Add(lTable);
      // The handlers are attached before the Populate call below, so that call raises the events
      // too, though nothing can have subscribed yet inside the constructor.
      FDate.EditValueChanged += (s, e) => OnDateChanged?.Invoke(this, EventArgs.Empty);
      Link(FInstance, "PAInstance", ChartDataMatchType.DifferentAll);
      Link(FDBUser, "PADBUser", ChartDataMatchType.IdenticalToFilteredView);
      Link(FProgram, "PAProgram", ChartDataMatchType.IdenticalToFilteredView);
      Link(FModule, "PAModule", ChartDataMatchType.IdenticalToFilteredView);
      Link(FAction, "PAAction", ChartDataMatchType.IdenticalToFilteredView);
      Link(FClientInfo, "PAClientInfo", ChartDataMatchType.IdenticalToFilteredView);
      // Starts on today with every list on its placeholder.
      Populate(DateTime.Today, null, null, null, null, null, null, null, null, null, null, null, null);
    }

    private void Link(ImageComboBoxEdit aCombo, string aArgument, ChartDataMatchType aChange)
    {
      // Fires on any EditValue change, including those that Fill makes, not only on user picks.
      aCombo.EditValueChanged += (s, e) => OnDropDownEditValueChanged?.Invoke(aChange);
      aCombo.QueryPopUp += (s, e) =>
      {
        // Fetched on every opening, so the list reflects what the owner returns at that moment.
        List<KeyValueString> lValues = OnGetDBKeyValuesArgument == null ? null : OnGetDBKeyValuesArgument(aArgument);
        // Value and text are saved first because the shown text comes from the items, which are
        // cleared next.
        object lValue = aCombo.EditValue;
        string lText = aCombo.Text;
        aCombo.Properties.Items.Clear();
        aCombo.Properties.Items.Add(Placeholder(aCombo));
        foreach (KeyValueString lPair in lValues ?? new List<KeyValueString>())
        {
          aCombo.Properties.Items.Add(new ImageComboBoxItem(Convert.ToString(lPair.Value), lPair.Key));
        }
        // A current choice missing from the fetched pairs is added back under its old text, so
        // opening the list never drops the selection.
        if (lValue != null && aCombo.Properties.Items.GetItem(lValue) == null)
        {
          aCombo.Properties.Items.Add(new ImageComboBoxItem(lText, lValue));
        }
      };
    }

    /// <summary>
    /// The list holds "(All)" (not for the instance, which must be chosen) and the given pair, which is shown.
    /// </summary>
    private void Fill(ImageComboBoxEdit aCombo, string aKey, string aValue)
    {
      aCombo.Properties.Items.Clear();
      aCombo.Properties.Items.Add(Placeholder(aCombo));
      // A null or empty key adds no pair and selects the placeholder; without a value, the key is
      // used as its own text.
      if (!string.IsNullOrEmpty(aKey))
      {
        aCombo.Properties.Items.Add(new ImageComboBoxItem(aValue ?? aKey, aKey));
      }
      aCombo.EditValue = string.IsNullOrEmpty(aKey) ? null : aKey;
    }

    private ImageComboBoxItem Placeholder(ImageComboBoxEdit aCombo)
    {
      // Both placeholders carry a null value, which Grab reads as no key; the instance's
      // placeholder has empty text, and the filters' placeholder shows the All caption.
      return new ImageComboBoxItem(aCombo == FInstance ? string.Empty : rsOracleCommon.All, null);
    }

    private static void Grab(ImageComboBoxEdit aCombo, out string aKey, out string aValue)
    {
      // A null or non-string EditValue, such as the placeholder's, gives a null key and a null
      // value.
      aKey = aCombo.EditValue as string;
      ImageComboBoxItem lItem = aKey == null ? null : aCombo.Properties.Items.GetItem(aKey);
      // The value is the item's description, or the key itself when no item has that key; for
      // example, key SCOTT with no item gives the value SCOTT.
      aValue = aKey == null ? null : lItem == null ? aKey : lItem.Description;
    }

    public DateEdit Date
    {
      get { return FDate; }
    }

    public bool Allow
    {
      get { return FDate.Enabled; }
      // Enables or disables all seven editors together; the getter reads only the date editor.
      set { FDate.Enabled = FInstance.Enabled = FDBUser.Enabled = FProgram.Enabled = FModule.Enabled = FAction.Enabled = FClientInfo.Enabled = value; }
    }

    public bool HasInstance
    {
      // False for the placeholder (null) and for an empty key.
      get { return !string.IsNullOrEmpty(GetInstanceKey); }
    }

    public string GetInstanceKey
    {
      get { return FInstance.EditValue as string; }
    }

    public void Populate(DateTime aDate, string aInstanceKey, string aInstanceValue, string aDBUserKey, string aDBUserValue, string aProgramKey, string aProgramValue,
      string aModuleKey, string aModuleValue, string aActionKey, string aActionValue, string aClientInfoKey, string aClientInfoValue)
    {
      // DEFAULT_DATETIME marks no stored date and is shown as today; any time of day is dropped.
      FDate.EditValue = aDate == TOracleCommon.DEFAULT_DATETIME ? DateTime.Today : aDate.Date;
      Fill(FInstance, aInstanceKey, aInstanceValue);
      Fill(FDBUser, aDBUserKey, aDBUserValue);
      Fill(FProgram, aProgramKey, aProgramValue);
      Fill(FModule, aModuleKey, aModuleValue);
      Fill(FAction, aActionKey, aActionValue);
      Fill(FClientInfo, aClientInfoKey, aClientInfoValue);
    }

    /// <summary>
    /// The instance only (what the total chart depends on besides the day).
    /// </summary>
    public void GrabInstance(CollectCriteria aCriteria)
    {
      string lKey;
      string lValue;
      Grab(FInstance, out lKey, out lValue);
      aCriteria.InstanceKey = lKey;
      aCriteria.InstanceValue = lValue;
    }

    public void GrabInputValues(CollectCriteria aCriteria)
    {
      string lKey;
      string lValue;
      // A cleared date editor gives DEFAULT_DATETIME, the same marker that Populate turns into
      // today.
      aCriteria.Date = FDate.EditValue is DateTime ? FDate.DateTime.Date : TOracleCommon.DEFAULT_DATETIME;
      GrabInstance(aCriteria);
      Grab(FDBUser, out lKey, out lValue);
      aCriteria.DBUserKey = lKey;
      aCriteria.DBUserValue = lValue;
      Grab(FProgram, out lKey, out lValue);
      aCriteria.ProgramKey = lKey;
      aCriteria.ProgramValue = lValue;
      // Module, action and client info go to the PA-prefixed properties; user and program go to
      // the plain ones.
      Grab(FModule, out lKey, out lValue);
      aCriteria.PAModuleKey = lKey;
      aCriteria.PAModuleValue = lValue;
      Grab(FAction, out lKey, out lValue);
      aCriteria.PAActionKey = lKey;
      aCriteria.PAActionValue = lValue;
      Grab(FClientInfo, out lKey, out lValue);
      aCriteria.PAClientInfoKey = lKey;
      aCriteria.PAClientInfoValue = lValue;
    }
  }
}
