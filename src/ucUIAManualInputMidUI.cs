/*
 * Collects SQL statements for a tuning set from four sources: clipboard text, a chosen file, the
 * DDL of a database object, or workflow XML handed over by another module. Each user-started
 * source first checks the scan connection. It then runs the reused scan control inside a modal
 * frmScan dialog and appends the selected statements, tagged with a source label, to the
 * scannedSQLs list that backs the grid. DictAddCount counts repeat scans of the same source so
 * later labels carry a number. Scan options live in an option control that LoadContent fills from
 * the current set or from defaults, and they are persisted when the option popup closes. Endisable
 * recomputes control states after each change.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using System.Drawing;
using DevExpress.XtraLayout.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraBars;
using DevExpress.XtraReports.UI;
using Quest.Tuning.Common;
using Quest.Tuning.MessageBox;
using Quest.Tuning.SQLWorkload;
using Quest.Tuning.Common.Business.CollectUserStatistics;
using Quest.Tuning.Common.Business;
using Quest.Tuning.Preferences;
using Quest.Tuning.Oracle.Common;
using Quest.Tuning.Oracle.SQLWorkload;

namespace Quest.Tuning.Oracle.UIA
{
    public class ucUIAManualInputMidUI : UIAMidLvl
    {
        #region field
        /// <summary>
        /// Bound as the grid's DataSource in the constructor; adds, removals and clears all change
        /// this one instance in place, so the grid only needs RefreshDataSource afterwards.
        /// </summary>
        private List<ScannedSQL> scannedSQLs = new List<ScannedSQL>();
        /// <summary>
        /// One scan control is shared by every scan: Scan clears it, hosts it in a fresh frmScan,
        /// and removes it again before that dialog is disposed.
        /// </summary>
        private ucUIAScanMidUI ucScanMidUI1 = new ucUIAScanMidUI();

        /// <summary>
        /// Gate set by SetEnable and read by Endisable; the link and option controls follow it.
        /// </summary>
        private bool FEnable;
        /// <summary>
        /// Created only outside design mode, so it stays null in the designer; ScanOption checks
        /// for that.
        /// </summary>
        private ucPrefWorkloadScanOpt FScanOptionCtl;

        private System.ComponentModel.IContainer components = null;
        private ucManualInputUI ucManualInputUI1;

        /// <summary>
        /// key: type + ":" + name of source scan (File, Clipboard, DB Object), value: how many time this key already be added
        /// </summary>
        private Dictionary<String, Int32> DictAddCount = new Dictionary<string, int>();
        #endregion field

        /// <summary>
        /// Registers this control as ManualInput and the shared scan control as ManualScan against
        /// the same base control, so both can route UI-to-UI calls through it.
        /// </summary>
        internal void LinkBaseUserControl(ucUIABaseUI ucUIABaseUI)
        {
            this.RegisterBaseUserControl(ucUIABaseUI, UIAControl.ManualInput);
            this.ucScanMidUI1.RegisterBaseUserControl(ucUIABaseUI, UIAControl.ManualScan);
        }

        /// <summary>
        /// Reacts to two messages only: CommandReturn refreshes the page's enable state, and
        /// NewSetForWorkflow casts aObject to WFSJobToUIAorAIM and imports its XML. Every other
        /// action is ignored and null is returned.
        /// </summary>
        public override object ExecuteInUIFromUserControl(object aAction, object aObject)
        {
            if (aAction is CommandReturn)
            {
                CurrentPageEndisable();
                return null;
            }
            if (aAction is ControllerAction)
            {
                if ((ControllerAction)aAction == ControllerAction.NewSetForWorkflow)
                {
                    WFSJobToUIAorAIM job = (WFSJobToUIAorAIM)aObject;
                    AddFromWorkflow(job.StatsXML, job.SourceModule);
                    return null;
                }
            }
            return null;
        }

        #region constructor
        public ucUIAManualInputMidUI()
        {
            InitializeComponent();
            if (!base.DesignMode)
            {
                // Binds the grid to the field list once; later code relies on the grid and
                // scannedSQLs being the same list.
                this.ucManualInputUI1.ScannedSQLGridControl.DataSource = scannedSQLs;
                FScanOptionCtl = new ucPrefWorkloadScanOpt();
                this.ucManualInputUI1.SetScanOptionControl(FScanOptionCtl.GetContent());
                this.ucManualInputUI1.ScanOptionsEditor.Visible = true;
                ucScanMidUI1.OnGoBackToDBBrower += new EventHandler(ucScanMidUI1_OnGoBackToDBBrower);
            }
        }
        #endregion constructor

        #region ucScanMidUI1

        private void ucScanMidUI1_OnGoBackToDBBrower(object sender, EventArgs e)
        {

        }

        #endregion ucScanMidUI1

        #region public method #1
        /// <summary>
        /// Stores the flag and applies it at once through Endisable.
        /// </summary>
        public void SetEnable(bool b)
        {
            this.FEnable = b;
            Endisable();
        }

        /// <summary>
        /// Resetting DictAddCount means the next scan of a source already seen gets an unnumbered
        /// label again.
        /// </summary>
        public void Clear()
        {
            this.ucManualInputUI1.SQLTextEditor.SQLText = string.Empty;
            this.DictAddCount.Clear();

            ClearManual(this.ucManualInputUI1.ScannedSQLGridControl);
        }
        #endregion public method #1

        #region ucManualInputUI1

        /// <summary>
        /// Assumes the DataSource is an IList and empties it in place, so the binding to
        /// scannedSQLs survives.
        /// </summary>
        private void ClearManual(GridControl gc)
        {
            (gc.DataSource as System.Collections.IList).Clear();
            gc.RefreshDataSource();
        }

        /// <summary>
        /// Shows the focused statement's text, or an empty editor when no ScannedSQL row is
        /// focused. It ignores sender and e, which lets the remove handler call it with nulls.
        /// </summary>
        private void ucManualInputUI1_OnGridViewFocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            ScannedSQL sql = this.ucManualInputUI1.ScannedSQLGridView.GetFocusedRow() as ScannedSQL;
            if (sql != null)
            {
                this.ucManualInputUI1.SQLTextEditor.SQLText = sql.SQLText;
            }
            else
            {
                this.ucManualInputUI1.SQLTextEditor.SQLText = "";
            }
        }

        /// <summary>
        /// Recomputes states from FEnable and the grid focus each time it is called, so every path
        /// that changes the list or the enable flag calls it afterwards.
        /// </summary>
        public override void Endisable()
        {
            bool isEnable = this.FEnable;
            this.ucManualInputUI1.hypClipboard.Enabled
                = this.ucManualInputUI1.hypDBObject.Enabled
                = this.ucManualInputUI1.hypFile.Enabled
                = this.ucManualInputUI1.ScanOptionsEditor.Enabled
                = isEnable;
            // Remove needs a focused row as well as FEnable; Int32.MinValue is the grid's invalid
            // row handle.
            this.ucManualInputUI1.hypRemove.Enabled = isEnable && this.ucManualInputUI1.ScannedSQLGridView.FocusedRowHandle != Int32.MinValue;
            // Without a current set the spin editor keeps its previous style. With one, it is
            // editable only while the set is in SetupCriteria and is read-only with a disabled
            // text box in any other state.
            if (CurrentSet != null)
            {
                this.ucManualInputUI1.repositoryItemSpinEdit1.TextEditStyle = CurrentSet.State != SetState.SetupCriteria ? TextEditStyles.DisableTextEditor : TextEditStyles.Standard;
                this.ucManualInputUI1.repositoryItemSpinEdit1.ReadOnly = !(CurrentSet.State == SetState.SetupCriteria);
            }
        }

        /// <summary>
        /// True when at least one statement has been collected.
        /// </summary>
        public bool CanCollect()
        {
            return this.scannedSQLs.Count > 0;
        }

        /// <summary>
        /// Scans the clipboard's text only after the scan connection checks out; e.Handled is set
        /// whether or not the scan ran.
        /// </summary>
        private void ucManualInputUI1_OnClickPasteFromClipboard(object sender, OpenLinkEventArgs e)
        {
            string connectionString = BaseExecuteUIToUI(UIToUI.GetConnectionForScan, UIAControl.CollectCriteria, null) as string;
            if (CheckConnection(connectionString))
            {
                ScanClipboard(ScanCriteria.NewClipboard(), Clipboard.GetText(), null);
                Endisable();
            }
            e.Handled = true;
        }

        /// <summary>
        /// The chosen filter index goes into the criteria along with the path, and the whole file
        /// is read as the scan source. Cancelling the dialog leaves the list unchanged.
        /// </summary>
        private void ucManualInputUI1_OnClickOpenFile(object sender, OpenLinkEventArgs e)
        {
            string connectionString = BaseExecuteUIToUI(UIToUI.GetConnectionForScan, UIAControl.CollectCriteria, null) as string;
            if (CheckConnection(connectionString))
            {
                using (OpenFileDialog fileDialog = new OpenFileDialog())
                {
                    fileDialog.Filter = TFileActions.FilterAIMScanFile;
                    fileDialog.FilterIndex = 1;
                    fileDialog.Multiselect = false;
                    fileDialog.RestoreDirectory = true;

                    if (fileDialog.ShowDialog(this) == DialogResult.OK)
                    {
                        ScanFile(ScanCriteria.NewFile(fileDialog.FileName, fileDialog.FilterIndex), TCommon.ReadAllText(fileDialog.FileName), null);
                        Endisable();
                    }
                }
            }

            e.Handled = true;
        }

        private void ucManualInputUI1_OnClickBrowseDatabaseObject(object sender, OpenLinkEventArgs e)
        {
            ShowDBObjectForm();
            e.Handled = true;
        }

        /// <summary>
        /// Loads the schema list before showing the browser; if that fails, the error is shown and
        /// the method returns early without calling Endisable. An OK result scans the DDL text the
        /// browser is displaying.
        /// </summary>
        private void ShowDBObjectForm()
        {
            string connectionString = BaseExecuteUIToUI(UIToUI.GetConnectionForScan, UIAControl.CollectCriteria, null) as string;
            if (CheckConnection(connectionString))
            {
                using (frmDBObj fs = new frmDBObj(HelpTopics.UIA))
                {
                    // Lets the browser fetch DDL for a selection through GetDDL while it is open.
                    fs.OnGetDLL += new frmDBObj.OnGetDLLHandler(ucUIABrowseDBObjMidUI1_OnGetDLL);

                    try
                    {
                        this.Cursor = Cursors.WaitCursor;
                        List<String> l = GetSchemaFromDB(connectionString, false);
                        fs.Init(connectionString, ReverseConnectionString(connectionString), l);
                        this.Cursor = Cursors.Default;
                    }
                    catch (Exception ex)
                    {
                        // The cursor is reset here as well as in the try, because there is no
                        // finally block.
                        this.Cursor = Cursors.Default;
                        ShowMessage.Error(ex.Message, MessageBoxButtons.OK);
                        return;
                    }

                    // Feature enter and exit events bracket the modal dialog, and the exit event
                    // uses the Guid returned by the enter call.
                    Guid g = UserStatisticsCollector.Instance.SendFeatureEnterEvent(
                      "OptimizeIndexes",
                      "DatabaseObjectBrowser");
                    if (fs.ShowDialog(this) == DialogResult.OK)
                    {
                        ScanDBObject(fs.GetScanCriteria(), fs.GetDisplayedDDLText(), null);
                    }
                    UserStatisticsCollector.Instance.SendFeatureExitEvent(g,
                      "OptimizeIndexes",
                      "DatabaseObjectBrowser");
                }
                Endisable();
            }
        }

        private String ucUIABrowseDBObjMidUI1_OnGetDLL(String s1, ScanCriteria sc)
        {
            return GetDDL(s1, sc);
        }

        /// <summary>
        /// Tries the old XML layout first and falls back to the new one only if the old read yields
        /// no statements. The whole batch shares one label: the first import from module X is
        /// labelled X, and the second gets count "2" formatted through SourceCount_WithNumber.
        /// </summary>
        private void AddFromWorkflow(String aXML, TBaseCommon.ProductModule module)
        {
            string connectionString = BaseExecuteUIToUI(UIToUI.GetConnectionForScan, UIAControl.CollectCriteria, null) as string;
            if (CheckConnection(connectionString))
            {
                List<ScannedSQL> list;
                SQLWorkloadOracleCommon.ReadOldCIAXML(aXML, out list);
                if ((!TCommon.HasElement(list)))
                {
                    SQLWorkloadOracleCommon.ReadNewCIAXML(aXML, out list);
                }

                if (TCommon.HasElement(list))
                {
                    string productName = TProductModule_ToString.Text(module);
                    string n = SourceCount(productName);
                    string source = string.Empty;

                    if (string.IsNullOrEmpty(n))
                    {
                        source = productName;
                    }
                    else
                    {
                        source = string.Format(rcUIA.SourceCount_WithNumber, productName, n);
                    }

                    for (int i = 0; i < list.Count; i++)
                    {
                        ScannedSQL ssql = list[i];
                        // Rows read with REF 0 get 1; any other REF value is kept.
                        if (ssql.REF == 0)
                        {
                            ssql.REF = 1;
                        }

                        // IDs are batch indexes, restarting at "0" for each import. Line and
                        // Column are -1 because these rows have no text position.
                        ssql.ID = i.ToString();
                        ssql.Line = -1;
                        ssql.Column = -1;
                        ssql.Source = source;
                        ssql.SourceType = productName;
                        scannedSQLs.Add(ssql);
                    }

                    this.ucManualInputUI1.ScannedSQLGridControl.RefreshDataSource(); //refresh grid data
                }
                // Runs whenever the connection is valid, even if the XML held no statements.
                Endisable();
                CurrentPageEndisable();
            }
        }

        /// <summary>
        /// This function will return an empty string the first time a key is added. If we already add for this key, then
        /// number of time will be returned. Sample: we scan first File will return empty. We scan again the same file will return 2
        /// </summary>
        /// <param name="key">type + ":" + name of source scan (File, Clipboard, DB Object)</param>
        /// <returns></returns>
        private string SourceCount(string key)
        {
            // A null key is counted under "". Trace: the first call stores 1 and returns "", the
            // second stores 2 and returns "2", the third returns "3". Callers use different key
            // shapes: "Clipboard", a full file path, type-schema-name, or a product name.
            key = key ?? "";
            //if key not exist, we add to dictionary and set number value =0
            if (!this.DictAddCount.ContainsKey(key)) { this.DictAddCount[key] = 0; }

            ++this.DictAddCount[key]; //increase the number for this key
            if (this.DictAddCount[key] > 1) { return this.DictAddCount[key].ToString(); } //if it's > 1, return number
            return String.Empty;
        }

        /// <summary>
        /// Options are read from the option control on every call, so the latest popup settings
        /// apply. The scan starts before the dialog is shown, and the user's choice decides what is
        /// added.
        /// </summary>
        private void Scan(ScanCriteria sc, string aSource, string optionalWorkflowModuleName, List<ScannedSQL> REFs)
        {
            using (frmScan f = new frmScan(HelpTopics.UIA))
            {
                ucScanMidUI1.Clear();
                ucScanMidUI1.Dock = DockStyle.Fill;
                ucScanMidUI1.CurrentScanType = sc.Type;

                f.CancelButton = ucScanMidUI1.ucScanUI1.btnCancel;
                // Removing before adding keeps exactly one CanClose handler attached; on a new
                // frmScan the removal does nothing.
                f.CanClose -= new frmScan.CanCloseHandler(ucScanMidUI1.CanClose);
                f.CanClose += new frmScan.CanCloseHandler(ucScanMidUI1.CanClose);

                f.Controls.Add(ucScanMidUI1);
                // Replaces any options already in sc with a fresh copy of the current settings.
                sc.Options = new ScanOptions();
                FScanOptionCtl.GetSetting(sc.Options);
                ucScanMidUI1.Scan(
                    BaseExecuteUIToUI(UIToUI.GetConnectionForScan, UIAControl.CollectCriteria, null) as string,
                    sc,
                    aSource,
                    REFs);

                Guid g = UserStatisticsCollector.Instance.SendFeatureEnterEvent(
                  "OptimizeIndexes",
                  "SQLSelector");
                DialogResult dr = f.ShowDialog(this);
                UserStatisticsCollector.Instance.SendFeatureExitEvent(
                  g,
                  "OptimizeIndexes",
                  "SQLSelector");

                if (dr == DialogResult.OK)
                {
                    string sNum = string.Empty;
                    string source = "";
                    string sType = "";
                    string p = "";
                    string o = "";

                    switch (sc.Type)
                    {
                        // The first clipboard scan uses SourceCount_Clipboard2 as its label; later
                        // ones format SourceCount_Clipboard1 with the count.
                        case ScanType.Clipboard:
                            {
                                sNum = SourceCount("Clipboard");
                                if (string.IsNullOrEmpty(sNum))
                                {
                                    source = rcUIA.SourceCount_Clipboard2;
                                }
                                else
                                {
                                    source = String.Format(rcUIA.SourceCount_Clipboard1, sNum);
                                }
                                sType = "Clipboard";
                            }
                            break;

                        case ScanType.File:
                            {
                                // Counted by full path but labelled by file name alone, so a
                                // second scan of the same path appears as the name with "2", while
                                // same-named files in other folders each start their own count.
                                sNum = SourceCount(sc.FileName);
                                if (string.IsNullOrEmpty(sNum))
                                {
                                    source = Path.GetFileName(sc.FileName);
                                }
                                else
                                {
                                    source = String.Format(rcUIA.SourceCount_WithNumber, Path.GetFileName(sc.FileName), sNum);
                                }
                                sType = "File";
                                p = Path.GetDirectoryName(sc.FileName);
                                o = Path.GetFileName(sc.FileName);
                            }
                            break;

                        case ScanType.DBObject:
                            {
                                // Counted by type, schema and name, but the label shows only the
                                // object name; schema and name are also stored in PathOrOwner and
                                // FileOrObject.
                                sNum = SourceCount(sc.DBObjType + "-" + sc.DBObjSchema + "-" + sc.DBObjName);
                                if (string.IsNullOrEmpty(sNum))
                                {
                                    source = sc.DBObjName;
                                }
                                else
                                {
                                    source = String.Format(rcUIA.SourceCount_WithNumber, sc.DBObjName, sNum);
                                }
                                sType = sc.DBObjType;
                                p = sc.DBObjSchema;
                                o = sc.DBObjName;
                            }
                            break;
                    }

                    // Every selected statement gets the same label and type; PathOrOwner and
                    // FileOrObject stay empty for clipboard scans.
                    foreach (ScannedSQL ssql in ucScanMidUI1.SelectedSQLs)
                    {
                        ssql.Source = source;
                        ssql.SourceType = sType;
                        ssql.PathOrOwner = p;
                        ssql.FileOrObject = o;
                        scannedSQLs.Add(ssql);
                    }

                    this.ucManualInputUI1.ScannedSQLGridControl.RefreshDataSource(); //refresh grid data 
                    CurrentPageEndisable();
                }
                else if (dr == DialogResult.Retry) //user click on Goto button
                {
                    ShowDBObjectForm();
                }
                // Detaches the shared scan control so disposing the form, which disposes its child
                // controls, leaves it usable for the next scan.
                f.Controls.Remove(ucScanMidUI1);
            }
        }

        /// <summary>
        /// Removes the focused object from the view's list (the same scannedSQLs), refreshes, and
        /// then re-runs the focus handler so the editor matches the new focus.
        /// </summary>
        private void ucManualInputUI1_OnClickRemove(object sender, OpenLinkEventArgs e)
        {
            ScannedSQL c = this.ucManualInputUI1.ScannedSQLGridView.GetFocusedRow() as ScannedSQL;
            if (c != null)
            {
                (this.ucManualInputUI1.ScannedSQLGridView.DataSource as List<ScannedSQL>).Remove(c);
                this.ucManualInputUI1.ScannedSQLGridView.GridControl.RefreshDataSource(); //refresh grid data
                ucManualInputUI1_OnGridViewFocusedRowChanged(null, null);
            }
            Endisable();
            e.Handled = true;
        }
        #endregion ucManualInputUI1

        #region UIToUI Method ConnString
        /// <summary>
        /// Replaces the list contents with ssqls, leaving it empty when null. It then takes the
        /// set's own scan options or the defaults, so it needs CurrentSet and its CollectCriteria
        /// to be non-null.
        /// </summary>
        internal void LoadContent(ScannedSQLs ssqls)
        {
            this.ClearManual(this.ucManualInputUI1.ScannedSQLGridControl);
            if (ssqls != null) { scannedSQLs.AddRange(ssqls); }
            this.ucManualInputUI1.ScannedSQLGridControl.RefreshDataSource();

            ScanOptions so = null;
            if (this.CurrentSet.CollectCriteria.ScanOptions != null)
            {   //if the set already had options
                so = this.CurrentSet.CollectCriteria.ScanOptions;
            }
            else
            {   //If not use the default option
                so = UIAUtil.LoadDefaultOptions();
            }
            FScanOptionCtl.SetSetting(so);

            DefineScanOptionTooltip();
            Endisable();
        }
        #endregion UIToUI Method ConnString

        /// <summary>
        /// Return all scanned sqls in manual input tab.
        /// This property always return a list instance even there is no sql statement in manual input gridcontrol
        /// </summary>
        public IEnumerable<ScannedSQL> ScannedSQLs
        {
            // Yields lazily from the live list, so changing scannedSQLs during an enumeration
            // makes List<T> throw InvalidOperationException.
            get
            {
                foreach (ScannedSQL sql in scannedSQLs)
                {
                    yield return sql;
                }
            }
        }

        /// <summary>
        /// scan option from options dialog.
        /// </summary>
        public ScanOptions ScanOption
        {
            // Returns a new object on each call; in the designer, or before the option control
            // exists, it holds default-constructed options.
            get
            {
                ScanOptions so = new ScanOptions();
                if (!base.DesignMode && FScanOptionCtl != null)
                {
                    FScanOptionCtl.GetSetting(so);
                }
                return so;
            }
        }

        #region call from AIMScan
        /// <summary>
        /// Hit-tests the current mouse position rather than e. A hint appears only over the Source
        /// column of a row with a non-empty FileOrObject, and any other position hides it.
        /// </summary>
        private void ucManualInputUI1_OnMouseMoveOnGrid(object sender, MouseEventArgs e)
        {
            bool hasTip = false; //show hint state
            GridHitInfo hitInfo = this.ucManualInputUI1.ScannedSQLGridView.CalcHitInfo(this.ucManualInputUI1.ScannedSQLGridControl.PointToClient(Control.MousePosition));
            if (hitInfo.InRow && hitInfo.Column == this.ucManualInputUI1.gridColumnSource)
            {
                ScannedSQL ssql = this.ucManualInputUI1.ScannedSQLGridView.GetRow(hitInfo.RowHandle) as ScannedSQL;
                if (ssql != null && !string.IsNullOrEmpty(ssql.FileOrObject))
                {
                    this.ucManualInputUI1.toolTipController1.ShowHint(ssql.FileOrObject, Control.MousePosition);
                    hasTip = true;
                }
            }

            if (!hasTip) { this.ucManualInputUI1.toolTipController1.HideHint(); }
        }

        private void ucManualInputUI1_OnMouseLeaveOnGrid(object sender, EventArgs e)
        {
            this.ucManualInputUI1.toolTipController1.HideHint();
        }
        #endregion

        /// <summary>
        /// The three Scan wrappers pass their arguments on unchanged with no REFs list.
        /// </summary>
        private void ScanClipboard(ScanCriteria sc, string aSource, string optionalWorkflowModuleName)
        {
            this.Scan(sc, aSource, optionalWorkflowModuleName, null);
        }

        private void ScanFile(ScanCriteria sc, string aSource, string optionalWorkflowModuleName)
        {
            this.Scan(sc, aSource, optionalWorkflowModuleName, null);
        }

        private void ScanDBObject(ScanCriteria sc, string aSource, string optionalWorkflowModuleName)
        {
            this.Scan(sc, aSource, optionalWorkflowModuleName, null);
        }

        /// <summary>
        /// Only changed settings are serialized into TParaUIA.Instance.UIAScanOptions; the current
        /// set's criteria are not touched here.
        /// </summary>
        private void ucManualInputUI1_OnScanOptionClosed()
        {
            if (FScanOptionCtl.IsSettingChanged)
            {
                ScanOptions so = new ScanOptions();
                FScanOptionCtl.GetSetting(so);
                TParaUIA.Instance.UIAScanOptions = SQLWorkloadOracleCommon.Write(so);
                DefineScanOptionTooltip();
            }
        }

        /// <summary>
        /// A new SuperToolTip is assigned each time, so the title and option text never pile up
        /// across calls.
        /// </summary>
        private void DefineScanOptionTooltip()
        {
            ucManualInputUI1.ScanOptionsEditor.SuperTip = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem superTipTitle = new DevExpress.Utils.ToolTipTitleItem();
            superTipTitle.Text = rcUIA.ScanOptionSSelected;
            DevExpress.Utils.ToolTipItem superTipItem = new DevExpress.Utils.ToolTipItem();
            superTipItem.LeftIndent = 6;
            superTipItem.Text = FScanOptionCtl.OptionTooltip;

            //Add the items
            ucManualInputUI1.ScanOptionsEditor.SuperTip.Items.Add(superTipTitle);
            ucManualInputUI1.ScanOptionsEditor.SuperTip.Items.Add(superTipItem);

        }
        private void ucManualInputUI1_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Disposes the component container when present, then the base control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the inner control and hooks up all of its events; the constructor uses
        /// ucManualInputUI1 right after this, so it must run first.
        /// </summary>
        private void InitializeComponent()
        {
            this.ucManualInputUI1 = new ucManualInputUI();
            this.SuspendLayout();
            // 
            // ucManualInputUI1
            // 
            this.ucManualInputUI1.Appearance.BackColor = Color.FromArgb(254, 254, 254);
            this.ucManualInputUI1.Appearance.Options.UseBackColor = true;
            this.ucManualInputUI1.Dock = DockStyle.Fill;
            this.ucManualInputUI1.Location = new Point(0, 0);
            this.ucManualInputUI1.Name = "ucManualInputUI1";
            this.ucManualInputUI1.Size = new Size(796, 632);
            this.ucManualInputUI1.TabIndex = 0;
            this.ucManualInputUI1.OnClickOpenFile += new ucManualInputUI.delegate_OnClickLink(this.ucManualInputUI1_OnClickOpenFile);
            this.ucManualInputUI1.OnClickRemove += new ucManualInputUI.delegate_OnClickLink(this.ucManualInputUI1_OnClickRemove);
            this.ucManualInputUI1.OnClickPasteFromClipboard += new ucManualInputUI.delegate_OnClickLink(this.ucManualInputUI1_OnClickPasteFromClipboard);
            this.ucManualInputUI1.OnClickBrowseDatabaseObject += new ucManualInputUI.delegate_OnClickLink(this.ucManualInputUI1_OnClickBrowseDatabaseObject);
            this.ucManualInputUI1.OnGridViewFocusedRowChanged += new ucManualInputUI.delegate_OnGridViewFocusedRowChanged(this.ucManualInputUI1_OnGridViewFocusedRowChanged);
            this.ucManualInputUI1.OnMouseMoveOnGrid += new ucManualInputUI.delegate_OnMouseMoveOnGrid(this.ucManualInputUI1_OnMouseMoveOnGrid);
            this.ucManualInputUI1.OnMouseLeaveOnGrid += new ucManualInputUI.delegate_OnMouseLeaveOnGrid(this.ucManualInputUI1_OnMouseLeaveOnGrid);
            this.ucManualInputUI1.OnScanOptionClosed += new delegate_General(this.ucManualInputUI1_OnScanOptionClosed);
            this.ucManualInputUI1.Load += new EventHandler(this.ucManualInputUI1_Load);
            // 
            // ucUIAManualInputMidUI
            // 
            this.Appearance.BackColor = Color.FromArgb(254, 254, 254);
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.ucManualInputUI1);
            this.Name = "ucUIAManualInputMidUI";
            this.Size = new Size(796, 632);
            this.ResumeLayout(false);
        }
    }
}
