/*
 * Runs the home page of the workload-tuning view: a recent-workload browser kept sorted in
 * FRecentSetList, an opened-workload strip bound to a BindingList shared through SetOpenedList,
 * and a summary panel for one active workload. LoadPageContent calls Action(LoadSetList), which
 * first sends UIReady and then loads the set list, synchronously the first time and through the
 * dispatcher after that. Results pass through LoadSetListReturn, which refills the list, sorts it
 * with SetCompare and calls UpdateActiveSetSumamry. That method picks a set with
 * IsAnyOtherActiveSession and fetches its details through LoadAndDisplayDetail. The controller and
 * sibling controls push later changes through ExecuteInUIFromUserControl, which dispatches on
 * CommandReturn, ControllerAction or UIToUI.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Quest.Tuning.Common;
using Quest.Tuning.Common.Business;
using Quest.Tuning.Common.Business.CollectUserStatistics;
using Quest.Tuning.MessageBox;
using Quest.Tuning.Oracle.Common;
using Quest.Tuning.SQLWorkload;

namespace Quest.Tuning.Oracle.UIA {
    public partial class ucUIAHomeMidUI : UIAPageMidLvl {
        /// <summary>
        /// Static, so every instance of this control shares these counters; each is read and
        /// written only through GetSpecialSourceSetCount and SetSpecialSourceSetCount, one per
        /// collect source, with ASH mapped to FPASetCount.
        /// </summary>
        private static int FAWRSetCount = 0;
        private static int FPASetCount = 0;
        private static int FSQLAreaSetCount = 0;
        private static int FManualSetCount = 0;
        /// <summary>
        /// Popup layout file of the opened-session view; the constructor applies it and
        /// ResetDefaultLayout deletes it.
        /// </summary>
        private static readonly string C_Layout_OpenedTuningSetPopup = TOracleCommon.Layouts.UIA + "ViewSessionPopupEdit.xml";
        /// <summary>
        /// Link IDs embedded in the txtDesc RTF by InitData and compared again in
        /// txtDesc_LinkClicked, so both places must use the same values.
        /// </summary>
        private string C_Link_Learn_more;
        private string C_Link_Open_Optimize_SQL;
        /// <summary>
        /// Becomes the DataSource of ucRecentSession in InitData; LoadSetListReturn clears and
        /// refills this same instance rather than replacing it, so the binding keeps pointing at
        /// it.
        /// </summary>
        private List<Set> FRecentSetList;
        /// <summary>
        /// Null until SetOpenedList is called, which is why every method here null-checks it before
        /// use.
        /// </summary>
        private BindingList<Set> FOpenedList;
        /// <summary>
        /// Keys and values are both the workload ID, filled by ControllerAction.UpdateSetID;
        /// CanRecoverCrash walks the keys.
        /// </summary>
        private Dictionary<String, String> DictEveryKnownWorkloadID;
        /// <summary>
        /// True only until the first LoadSetList; that first load runs synchronously in Action.
        /// </summary>
        private bool FFirstLoadSetList;

        /// <summary>
        /// Created lazily by InitSetListWindow and reused for every later Open click.
        /// </summary>
        private frmSetList FSetList;
        /// <summary>
        /// Set only when UIReady returns an Int32, so a failed check makes the next LoadSetList
        /// send UIReady again.
        /// </summary>
        private bool FHasSendUIReady;
        /// <summary>
        /// Indexes follow the order the two head buttons were added to ucRecentSession.HeadButtons:
        /// the first is New (0), the second is Open (1).
        /// </summary>
        private const int C_BtnIndex_New = 0;
        private const int C_BtnIndex_Open = 1;
        /// <summary>
        /// Clamp bounds used by ResizeRecentDescPanel for the heights of the description and recent
        /// panels.
        /// </summary>
        private const int C_RecentDescMaxHeight = 245;
        private const int C_RecentDescMinHeight = 195;
        /// <summary>
        /// Grid layout file that ResetDefaultLayout deletes.
        /// </summary>
        private const String C_Layout_UIAHomeGrid = "UIAHomeGrid.xml";

        /// <summary>
        /// The override only attaches designer attributes; its DefaultValue matches the summary
        /// colour painted by SummaryChart_MarkBackColor.
        /// </summary>
        [Category("Quest")]
        [Description("Gets or sets the user control's background color.")]
        [DefaultValue(typeof(Color), "185, 210, 241")]
        public override Color BackColor {
            get => base.BackColor;
            set => base.BackColor = value;
        }

        /// <summary>
        /// Fields are set first, then the designer controls are built; the help, colour, layout and
        /// event wiring that follow run only outside the designer.
        /// </summary>
        public ucUIAHomeMidUI() {
            C_Link_Learn_more = "Link_Learn_more";
            C_Link_Open_Optimize_SQL = "Link_Open_Optimize_SQL";
            FRecentSetList = new List<Set>();
            DictEveryKnownWorkloadID = new Dictionary<String, String>();
            FFirstLoadSetList = true;

            InitializeComponent();
            // Registers for custom font changes, delivered through UseCustomFont; Dispose removes
            // the registration.
            CustomFontUtil.Subscribe(CustomFontUserType.UIAView, this);
            if (!DesignMode) {
                initHelp();
                SummaryChart_MarkBackColor();
                ucViewOpenedSession.PopupEditLayout.LoadLayoutType = TLoadLayoutType.LoadFromLayoutFile; // because there are two UCs using the same layout in the same GridView
                ucViewOpenedSession.PopupEditLayout.LayoutFileName = C_Layout_OpenedTuningSetPopup;
                ucViewOpenedSession.PopupEditLayout.UseLayout = true;
                ucUIAAdviseProgressGraph1.RadioGroupDisplayRangeSelectIndex = 1;
                ucUIAAdviseProgressGraph1.ViewDetailVisible = false;
                ucUIAAdviseProgressGraph1.BackColor = Color.FromArgb(185, 210, 241);

                // The following are eventhandler can't be hooked up using designer
                ucRecentSession.RecentItemModifyName += ucRecentSession_RecentItemModifyName;
            }
        }

        /// <summary>
        /// Unsubscribe runs on every call, whatever the value of disposing, before the container's
        /// components are released.
        /// </summary>
        protected override void Dispose(bool disposing) {
            CustomFontUtil.Unsubscribe(this);

            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Only the active-session hyperlink follows the custom font; a disposed control is left
        /// untouched.
        /// </summary>
        public override void UseCustomFont(CustomFontUserType type, Font font) {
            if (!IsDisposed) {
                // control.Font is never null.
                lblActiveSession.Font = font;
            }
        }

        /// <summary>
        /// Points the HelpProvider at the Oracle help file and ties this control to the UIAHome
        /// topic.
        /// </summary>
        private void initHelp() {
            hlpUIAHome.HelpNamespace = TOracleCommon.GetOracleHelpFile();
            THelpFile.AssignHelpTopic(hlpUIAHome, this, HelpTopics.UIAHome);
        }

        /// <summary>
        /// A space followed by the current time in DisplayFormat's full-short form; it is
        /// recomputed on every call.
        /// </summary>
        private String GetDefaultWorkloadNameSuffix() {
            return " " + DisplayFormat.ToDisplayFullShort(DateTime.Now);
        }

        /// <summary>
        /// Starts from the default name plus the time suffix and adds " 2", " 3" and so on until
        /// IsSetNameInUse reports no clash. For example, if "Name T" and "Name T 2" are both taken,
        /// it returns "Name T 3". Passing "-1" as the ID makes every set with a different ID count
        /// in the clash check.
        /// </summary>
        private String GetDefaultNewWorkloadName() {
            int lDefaultNameSuffix = 1;
            string theDefaultNewName = UIAString.Z_DefaultNewWorkloadName + GetDefaultWorkloadNameSuffix();
            while (IsSetNameInUse("-1", theDefaultNewName)) {
                lDefaultNameSuffix += 1;
                theDefaultNewName = UIAString.Z_DefaultNewWorkloadName + GetDefaultWorkloadNameSuffix() + " " + lDefaultNameSuffix;
            }
            return theDefaultNewName;
        }

        /// <summary>
        /// Same search as the overload above, but the prefix comes from the collect source through
        /// SQLWorkloadString.ToDisplayTextPrefix.
        /// </summary>
        private String GetDefaultNewWorkloadName(CollectSource aSource) {
            int lDefaultNameSuffix = 1;
            string theDefaultNewName = SQLWorkloadString.ToDisplayTextPrefix(aSource) + GetDefaultWorkloadNameSuffix();
            while (IsSetNameInUse("-1", theDefaultNewName)) {
                lDefaultNameSuffix += 1;
                theDefaultNewName = SQLWorkloadString.ToDisplayTextPrefix(aSource) + GetDefaultWorkloadNameSuffix() + " " + lDefaultNameSuffix;
            }
            return theDefaultNewName;
        }

        /// <summary>
        /// Sources other than AWR, ASH, SQLArea and Manual fall through and return 0.
        /// </summary>
        private int GetSpecialSourceSetCount(CollectSource aSource) {
            int lRtn = 0;
            switch (aSource) {
                case CollectSource.AWR:
                    lRtn = FAWRSetCount;
                    break;
                case CollectSource.ASH:
                    lRtn = FPASetCount;
                    break;
                case CollectSource.SQLArea:
                    lRtn = FSQLAreaSetCount;
                    break;
                case CollectSource.Manual:
                    lRtn = FManualSetCount;
                    break;
            }
            return lRtn;
        }

        /// <summary>
        /// Sources other than the four listed are ignored and no counter changes.
        /// </summary>
        private void SetSpecialSourceSetCount(CollectSource aSource, int aNum) {
            switch (aSource) {
                case CollectSource.AWR:
                    FAWRSetCount = aNum;
                    break;
                case CollectSource.ASH:
                    FPASetCount = aNum;
                    break;
                case CollectSource.SQLArea:
                    FSQLAreaSetCount = aNum;
                    break;
                case CollectSource.Manual:
                    FManualSetCount = aNum;
                    break;
            }
        }

        /// <summary>
        /// Check whether session name is already because of other at the same level
        /// e.g., if selected a session is closed, then search for recent one, and
        /// vise versa.
        /// </summary>
        /// <param name="aSetID"></param>
        /// <param name="aSetName"></param>
        /// <returns></returns>
        private bool IsSetNameInUse(String aSetID, String aSetName) {
            // Searches the opened list first and then the recent list. Sets with a null name are
            // skipped, and the set whose ID equals aSetID is skipped so a rename does not clash
            // with itself. String.Equals here is an exact, case-sensitive ordinal comparison.
            if (FOpenedList != null) {
                foreach (Set lSet in FOpenedList) {
                    if (lSet.Name != null) {
                        if (lSet.ID != aSetID) {
                            if (lSet.Name.Equals(aSetName)) {
                                return true;
                            }
                        }
                    }
                }
            }
            if (FRecentSetList != null) {
                foreach (Set lSet in FRecentSetList) {
                    if (lSet.Name != null) {
                        if (lSet.ID != aSetID) {
                            if (lSet.Name.Equals(aSetName)) {
                                return true;
                            }
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Takes the control height minus the home label and its vertical margins, halves it,
        /// subtracts pnlDesc's vertical margins, then clamps the result to 195–245. Example: Height
        /// 600 and lblHome 30 with margins 3+3 give 564, halved to 282; minus 3+3 that is 276,
        /// clamped to 245.
        /// </summary>
        private void ResizeRecentDescPanel() {
            int lDesiredHeight = Height - lblHome.Height - lblHome.Margin.Top - lblHome.Margin.Bottom;
            lDesiredHeight /= 2;
            lDesiredHeight -= pnlDesc.Margin.Top + pnlDesc.Margin.Bottom;

            if (lDesiredHeight < C_RecentDescMinHeight) {
                lDesiredHeight = C_RecentDescMinHeight;
            } else if (lDesiredHeight > C_RecentDescMaxHeight) {
                lDesiredHeight = C_RecentDescMaxHeight;
            }
            // Both panels sit in row 1 of tableLayoutPanel1, so they get the same height and stay
            // level.
            pnlDesc.Height = lDesiredHeight;
            pnlRecent.Height = lDesiredHeight;
        }

        /// <summary>
        /// Paints only two levels, the direct children of tlpSummary and their children, and runs
        /// once from the constructor, so controls added to the table later keep their own colour.
        /// The progress graph's colour is set again explicitly at the end.
        /// </summary>
        private void SummaryChart_MarkBackColor() {
            Color lSummaryPanelColor = Color.FromArgb(185, 210, 241);
            tlpSummary.BackColor = lSummaryPanelColor;
            foreach (var c in tlpSummary.Controls) {
                if (c is Control control) {
                    control.BackColor = lSummaryPanelColor;
                    foreach (var subC in control.Controls) {
                        if (subC is Control subControl) {
                            subControl.BackColor = lSummaryPanelColor;
                        }
                    }
                }
            }            
            ucUIAAdviseProgressGraph1.BackColor = lSummaryPanelColor;
        }

        /// <summary>
        /// Use this function to execute function sync. in UI
        /// </summary>
        /// <param name="action"></param>
        /// <param name="arg"></param>
        /// <returns></returns>
        private Object Action(UIACommand action, Object arg) {
            // For LoadSetList, the first call sends UIReady, and an Int32 result of 0 allows crash
            // recovery. A non-Int32 result shows an error and leaves recovery off. Later calls ask
            // CanRecoverCrash instead.
            switch (action) {
                case UIACommand.LoadSetList:
                    bool lCanRecoverCrash = false;

                    if (!FHasSendUIReady) {
                        Object lRtn = Action(UIACommand.UIReady, null);

                        if (lRtn is Int32) {
                            Int32 lReturn = (int)lRtn;
                            FHasSendUIReady = true;

                            lCanRecoverCrash = (lReturn == 0);
                        } else {
                            ShowMessage.Error(rcUIA.ErrorOccurredDuringCheckUIReady, MessageBoxButtons.OK);
                        }
                    } else {
                        lCanRecoverCrash = CanRecoverCrash();
                    }

                    // The first load runs synchronously and feeds its result through
                    // LoadSetListReturn as BEGINRETURN, RETURN and ENDRETURN, the same sequence
                    // the asynchronous path delivers through ExecuteInUIFromUserControl.
                    if (FFirstLoadSetList) {
                        FFirstLoadSetList = false;
                        List<Set> sets = ExecuteInController(UIACommand.LoadSetList, lCanRecoverCrash) as List<Set>;
                        LoadSetListReturn(ReturnType.BEGINRETURN, null);
                        LoadSetListReturn(ReturnType.RETURN, sets);
                        LoadSetListReturn(ReturnType.ENDRETURN, null);
                    } else {
                        ExecuteInController_Dispatcher(UIACommand.LoadSetList, lCanRecoverCrash);
                    }
                    break;
                case UIACommand.UIReady:
                    // Only UIReady passes a controller result back; every other command returns
                    // null.
                    return ExecuteInController(UIACommand.UIReady, arg);
                case UIACommand.Linkup:
                    ExecuteInController_DispatcherLinkup(UIACommand.Linkup, arg);
                    break;
            }
            return null;
        }

        /// <summary>
        /// Clears the counters and graph, then shows pnlActive with the details and durations of
        /// the set found by IsAnyOtherActiveSession, or pnlNoActive when no set qualifies. The ID
        /// "-1" keeps any set from being excluded from the search. Rezoom runs after either
        /// outcome.
        /// </summary>
        private void UpdateActiveSetSumamry() {
            if ((FOpenedList != null && FRecentSetList != null && FOpenedList.Count > 0) || (FRecentSetList.Count > 0)) {
                Set lActiveSet = null;
                ucSQLAndIndexCounters1.Clear();
                ucUIAAdviseProgressGraph1.Clear();

                if (IsAnyOtherActiveSession("-1", ref lActiveSet)) {
                    if (lActiveSet != null) {
                        pnlNoActive.Visible = false;
                        pnlActive.Visible = true;

                        LoadAndDisplayDetail(lActiveSet);
                        UpdateActiveSetDuration(lActiveSet);
                    } else {
                        pnlActive.Visible = false;
                        pnlNoActive.Visible = true;
                    }
                } else {
                    pnlActive.Visible = false;
                    pnlNoActive.Visible = true;
                }
                ucUIAAdviseProgressGraph1.Rezoom();
            } else {
                pnlActive.Visible = false;
                pnlNoActive.Visible = true;
            }
        }

        /// <summary>
        /// Does nothing unless this is the current page. When the set has no SearchDuration, both
        /// time labels read NotAvailable and the session link and its separator are hidden. The
        /// graph receives the duration only after the search has started.
        /// </summary>
        private void UpdateActiveSetDuration(Set ActiveSet) {
            if (IsCurrentPage()) {
                if (ActiveSet != null && ActiveSet.SearchDuration != null) {
                    if (ActiveSet.SearchDuration.GAStarted) {
                        ucUIAAdviseProgressGraph1.UpdateSearchDuration(ActiveSet.SearchDuration);
                    }
                    lblCumulatedSearchTime.Text = DisplayFormat.ToDisplayHMS(ActiveSet.SearchDuration.Total);
                    lblDurationSinceLast.Text = DisplayFormat.ToDisplayHMS(ActiveSet.SearchDuration.SinceLastImprove);
                    lblActiveSession.EditValue = ActiveSet;
                    lblActiveSession.ToolTip = ActiveSet.Name;
                    lblActiveSession.Visible = true;
                    lblActiveSplit.Visible = true;
                } else {
                    lblCumulatedSearchTime.Text = rcUIA.NotAvailable;
                    lblDurationSinceLast.Text = rcUIA.NotAvailable;
                    lblActiveSession.EditValue = null;
                    lblActiveSession.Visible = false;
                    lblActiveSplit.Visible = false;
                }
            }
        }

        /// <summary>
        /// The whole update is bracketed by SuspendLayoutCascade and ResumeLayoutCascade. Every
        /// field is first reset to NotAvailable, so anything missing from the controller reply
        /// keeps that text.
        /// </summary>
        private void LoadAndDisplayDetail(Set aSet) {
            TCommon.SuspendLayoutCascade(this);
            ucUIAAdviseProgressGraph1.Clear();
            lblCollectSource.Text = rcUIA.NotAvailable;
            lblCollectDate.Text = rcUIA.NotAvailable;
            lblCollectSnapshot.Text = rcUIA.NotAvailable;
            ucSQLAndIndexCounters1.NotAvailable();
            lblLastImprove.Text = rcUIA.NotAvailable;

            if (aSet != null) {
                // Sends an ID-only copy that asks for exactly the listed data types; sets in a GA
                // stage also request the best generation and the generation history.
                Set lSet = aSet.IDCopy();
                lSet.Datatypes = new List<Datatype>() { Datatype.UpdateRecentSortingDate, Datatype.CollectCriteria, Datatype.Goal, Datatype.UserData };

                if (UIAState.IsGAStage(aSet.State)) {
                    lSet.Datatypes.Add(Datatype.BestGen);
                    lSet.Datatypes.Add(Datatype.Gens);
                }

                // The reply can be split across several Set objects, each carrying some data
                // types. The loop merges them, and for counters and best generation the last
                // non-null value wins.
                List<Set> lSetList = ExecuteInController(UIACommand.LoadSet, lSet) as List<Set>;

                if (lSetList != null) {
                    SQLCounters lSQLCounters = null;
                    Gen lBestGen = null;
                    foreach (Set aTinySet in lSetList) {
                        if (aTinySet.CollectCriteria != null) {
                            if (aTinySet.CollectCriteria.Source != CollectSource.Unspecified) {
                                lblCollectSource.Text = SQLWorkloadString.ToDisplayText(aTinySet.CollectCriteria.Source);
                            }
                            // The default datetime acts as a "no date" sentinel, so the label
                            // stays NotAvailable when it appears.
                            if (aTinySet.CollectCriteria.Date != TOracleCommon.DEFAULT_DATETIME) {
                                lblCollectDate.Text = aTinySet.CollectCriteria.Date.ToShortDateString();
                            }
                            if (aTinySet.CollectCriteria != null) {
                                if (aTinySet.CollectCriteria.SnapIDs != null) {
                                    if (TCommon.HasElement(aTinySet.CollectCriteria.SnapIDs)) {
                                        List<string> lTemp = new List<string>();
                                        foreach (SnapshotStat snaps in aTinySet.CollectCriteria.SnapIDs) {
                                            // Only snapshots marked Selected are listed, by short
                                            // start time, joined with ", ".
                                            if (snaps.Selected) {
                                                lTemp.Add(snaps.StartTimeTextShort);
                                            }
                                        }
                                        lblCollectSnapshot.Text = SQLWorkloadString.ConcatElement(lTemp, ", ");
                                    }
                                }
                            }
                        }
                        if (aTinySet.SQLCounters != null) {
                            lSQLCounters = aTinySet.SQLCounters;
                        }
                        if (aTinySet.Best != null) {
                            lBestGen = aTinySet.Best;
                        }
                        if (aTinySet.CanCheckPossibleGoals()) {
                            ucUIAAdviseProgressGraph1.CustomGoalList = aTinySet.PossibleGoals;
                        }
                        if (aTinySet.Goal != Goal.None) {
                            ucUIAAdviseProgressGraph1.UpdatePrimaryGoal(aTinySet.Goal);
                            ucUIAAdviseProgressGraph1.UpdateConstantLine();
                        }
                        if (aTinySet.Gens != null) {
                            ucUIAAdviseProgressGraph1.ReturnGen(aTinySet.Gens);
                        }
                    } // loop Set List

                    // Last-improvement time and the graph summary come from the best generation.
                    // The counters control receives the merged counters and best generation even
                    // when either is null.
                    if (lBestGen != null) {
                        lblLastImprove.Text = DisplayFormat.ToDisplay(lBestGen.ResultTime);
                        ucUIAAdviseProgressGraph1.UpdateSummary(lBestGen.Stat, lBestGen.Goal);
                    }
                    ucSQLAndIndexCounters1.Display(lSQLCounters, lBestGen);

                } // if _SetList != null
            } // if aSet != null
            TCommon.ResumeLayoutCascade(this);
        }

        /// <summary>
        /// RETURN may arrive any number of times and appends each batch. BEGINRETURN clears the
        /// list and begins a browser update. ENDRETURN, ERRORRETURN and CANCELRETURN all sort, end
        /// the browser update and refresh the summary, so an error or cancel still closes the
        /// update.
        /// </summary>
        private void LoadSetListReturn(ReturnType ReturnType, List<Set> aSets) {
            switch (ReturnType) {
                case ReturnType.BEGINRETURN:
                    FRecentSetList.Clear();
                    ucRecentSession.BeginUpdatingData();
                    break;
                case ReturnType.RETURN:
                    if (aSets != null) {
                        foreach (Set lSet in aSets) {
                            FRecentSetList.Add(lSet);
                        }
                    }
                    break;
                case ReturnType.ENDRETURN:
                case ReturnType.ERRORRETURN:
                case ReturnType.CANCELRETURN:
                    FRecentSetList.Sort(SetCompare);
                    ucRecentSession.EndUpdatingData();
                    UpdateActiveSetSumamry();
                    break;
            }
        }

        /// <summary>
        /// When both sets have a real LastExecutionTime, they are ordered newest-first by
        /// SearchTime.LastStart. A set lacking one goes after a set that has one. When both lack
        /// it, they fall through to newest-first by ModifiedTime. Example: A never ran and B did,
        /// so the result is 1 and B comes first.
        /// </summary>
        private int SetCompare(Set aSetA, Set aSetB) {
            if (aSetA.LastExecutionTime != UIAXML.DEFAULT_ENGINE_DATETIME && aSetB.LastExecutionTime != UIAXML.DEFAULT_ENGINE_DATETIME &&
                aSetA.LastExecutionTime != TOracleCommon.DEFAULT_DATETIME && aSetB.LastExecutionTime != TOracleCommon.DEFAULT_DATETIME) {
                return Comparer<DateTime>.Default.Compare(aSetA.SearchTime.LastStart, aSetB.SearchTime.LastStart) * -1;
            } else if (aSetA.LastExecutionTime == UIAXML.DEFAULT_ENGINE_DATETIME || aSetA.LastExecutionTime == TOracleCommon.DEFAULT_DATETIME) {
                if (aSetB.LastExecutionTime != UIAXML.DEFAULT_ENGINE_DATETIME && aSetB.LastExecutionTime != TOracleCommon.DEFAULT_DATETIME) {
                    return 1;
                }
            } else if (aSetA.LastExecutionTime != UIAXML.DEFAULT_ENGINE_DATETIME && aSetA.LastExecutionTime != TOracleCommon.DEFAULT_DATETIME) {
                if (aSetB.LastExecutionTime == UIAXML.DEFAULT_ENGINE_DATETIME || aSetB.LastExecutionTime == TOracleCommon.DEFAULT_DATETIME) {
                    return -1;
                }
            }
            return Comparer<DateTime>.Default.Compare(aSetA.ModifiedTime, aSetB.ModifiedTime) * -1;
        }

        /// <summary>
        /// Each removal refreshes the summary inside one browser update. The finally block makes
        /// sure EndUpdatingData runs even if a refresh throws. Matching uses the list's Set
        /// equality.
        /// </summary>
        private void RemoveSetFromRecentList(List<Set> aSets) {
            if (aSets != null) {
                ucRecentSession.BeginUpdatingData();
                try {
                    foreach (Set lSet in aSets) {
                        if (FRecentSetList != null) {
                            if (FRecentSetList.Contains(lSet)) {
                                FRecentSetList.Remove(lSet);
                                UpdateActiveSetSumamry();
                            }
                        }
                    }
                } finally {
                    ucRecentSession.EndUpdatingData();
                }
            }
        }

        /// <summary>
        /// Recovery is allowed only while no set is opened and no known workload ID is hit for
        /// CheckAllowRecoverCrash. With nothing opened and an empty dictionary, the result is true.
        /// </summary>
        private bool CanRecoverCrash() {
            if (FOpenedList == null || FOpenedList.Count == 0) {
                foreach (String lKeySetID in DictEveryKnownWorkloadID.Keys) {
                    if (ConcurrentHit(lKeySetID, Processing.CheckAllowRecoverCrash)) {
                        return false;
                    }
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// Sync. the state value from engine to UI.
        /// </summary>
        /// <param name="aSet"></param>
        private void UpdateSetState(Set aSet) {
            // Copies only State, by ID, onto the first match in each list. Endisable runs
            // afterwards even when aSet is null.
            if (aSet != null) {
                if (FOpenedList != null) {
                    foreach (Set lOpenSet in FOpenedList) {
                        if (lOpenSet.ID == aSet.ID) {
                            lOpenSet.State = aSet.State;
                            break;
                        }
                    }
                }
                if (FRecentSetList != null) {
                    foreach (Set lRecentSet in FRecentSetList) {
                        if (lRecentSet.ID == aSet.ID) {
                            lRecentSet.State = aSet.State;
                            break;
                        }
                    }
                }
            }
            Endisable();
        }

        /// <summary>
        /// Same pattern as UpdateSetState, copying only Name onto the first ID match in each list.
        /// </summary>
        private void UpdateSetName(Set aSet) {
            if (aSet != null) {
                if (FOpenedList != null) {
                    foreach (Set lOpenSet in FOpenedList) {
                        if (lOpenSet.ID == aSet.ID) {
                            lOpenSet.Name = aSet.Name;
                            break;
                        }
                    }
                }
                if (FRecentSetList != null) {
                    foreach (Set lRecentSet in FRecentSetList) {
                        if (lRecentSet.ID == aSet.ID) {
                            lRecentSet.Name = aSet.Name;
                            break;
                        }
                    }
                }
            }
            Endisable();
        }

        /// <summary>
        /// Same pattern again, copying only RunMode.
        /// </summary>
        private void UpdateSetRunMode(Set aSet) {
            if (aSet != null) {
                if (FOpenedList != null) {
                    foreach (Set lOpenSet in FOpenedList) {
                        if (lOpenSet.ID == aSet.ID) {
                            lOpenSet.RunMode = aSet.RunMode;
                            break;
                        }
                    }
                }
                if (FRecentSetList != null) {
                    foreach (Set lRecentSet in FRecentSetList) {
                        if (lRecentSet.ID == aSet.ID) {
                            lRecentSet.RunMode = aSet.RunMode;
                            break;
                        }
                    }
                }
            }
            Endisable();
        }

        /// <summary>
        /// Implementation doesn't require syncronized.
        /// </summary>
        private bool IsAnyOtherActiveSession(String aCurrentSetID, ref Set aActiveSet) {
            // Scans opened sets and then recent sets, skipping aCurrentSetID, and stops at the
            // first match. A set counts as active when it is Scheduled or Started, when
            // ConcurrentHit reports CheckAdvise for it, or when its state is not in the case list
            // below. aActiveSet is assigned only on a match.
            bool lRtn = false;
            if (FOpenedList != null) {
                foreach (Set lSet in FOpenedList) {
                    if (aCurrentSetID != lSet.ID) {
                        if (lSet.RunMode == RunMode.Scheduled || lSet.RunMode == RunMode.Started ||
                            ConcurrentHit(lSet.ID, Processing.CheckAdvise)) {
                            lRtn = true;
                            aActiveSet = lSet;
                        } else {
                            // The listed setup, paused, aborted and error states mean the set is
                            // not running; any state not listed counts as active.
                            switch (lSet.State) {
                                case SetState.None:
                                case SetState.SetupSource:
                                case SetState.SetupCriteria:
                                case SetState.SCErrorFillingSQL:
                                case SetState.SCAbortedSQL:
                                case SetState.SCRestarted:
                                case SetState.SCErrorResetCollect:
                                case SetState.SCErrorResetResult:
                                case SetState.SCAllFilled:
                                case SetState.SCPausedPlan:
                                case SetState.SCErrorFillingPlan:
                                case SetState.SCScheduled:
                                case SetState.TLPausedTable:
                                case SetState.TLErrorFillingTable:
                                case SetState.ICPausedIndexCandidates:
                                case SetState.ICErrorFillingIndexCandidates:
                                case SetState.GAPausedIndexes:
                                case SetState.GAErrorFillingIndexes:
                                    break;
                                default:
                                    lRtn = true;
                                    aActiveSet = lSet;
                                    break;
                            }
                        }
                        if (lRtn) {
                            break;
                        }
                    }
                }
            }
            // The recent list is searched only when no opened set matched, so an opened match
            // always takes precedence.
            if (!lRtn) {
                if (FRecentSetList != null) {
                    foreach (Set lSet in FRecentSetList) {
                        if (aCurrentSetID != lSet.ID) {
                            if (lSet.RunMode == RunMode.Scheduled || lSet.RunMode == RunMode.Started ||
                                ConcurrentHit(lSet.ID, Processing.CheckAdvise)) {
                                lRtn = true;
                                aActiveSet = lSet;
                            } else {
                                switch (lSet.State) {
                                    case SetState.None:
                                    case SetState.SetupSource:
                                    case SetState.SetupCriteria:
                                    case SetState.SCErrorFillingSQL:
                                    case SetState.SCAbortedSQL:
                                    case SetState.SCRestarted:
                                    case SetState.SCErrorResetCollect:
                                    case SetState.SCErrorResetResult:
                                    case SetState.SCAllFilled:
                                    case SetState.SCPausedPlan:
                                    case SetState.SCErrorFillingPlan:
                                    case SetState.SCScheduled:
                                    case SetState.TLPausedTable:
                                    case SetState.TLErrorFillingTable:
                                    case SetState.ICPausedIndexCandidates:
                                    case SetState.ICErrorFillingIndexCandidates:
                                    case SetState.GAPausedIndexes:
                                    case SetState.GAErrorFillingIndexes:
                                        break;
                                    default:
                                        lRtn = true;
                                        aActiveSet = lSet;
                                        break;
                                }
                            }
                            if (lRtn) {
                                break;
                            }
                        }
                    }
                }
            }
            return lRtn;
        }

        /// <summary>
        /// Runs from the Load handler. It binds the recent browser and renders the description RTF
        /// with two links whose IDs are the C_Link constants.
        /// </summary>
        private void InitData() {
            // Recent Bro.
            ucRecentSession.DataSource = FRecentSetList;

            // Desc.
            txtDesc.LinkFontSize = 20;
            // This font size replaces the value set in the designer before the RTF is rendered.
            txtDesc.RtfFormatWithLink(OracleCommonRTF.UIADesc, new RichEditLink(rcUIA.OpenOptimizeSQL, C_Link_Open_Optimize_SQL), new RichEditLink(rcUIA.LearnMore, C_Link_Learn_more));
        }

        /// <summary>
        /// The window and its OpenSet and DeleteSet subscriptions are created once, so repeated
        /// Open clicks never add duplicate handlers.
        /// </summary>
        private void InitSetListWindow() {
            if (FSetList == null) {
                FSetList = new frmSetList();
                FSetList.UIASetList.RegisterBaseUserControl((ucUIABaseUI)BaseUserControlObj, UIAControl.SetList);
                FSetList.UIASetList.OpenSet += UIASetList_OpenSet;
                FSetList.UIASetList.DeleteSet += UIASetList_DeleteSet;
                FSetList.Focus();
            }
        }

        /// <summary>
        /// A scheduled set is refused with a warning. Any other set is deleted through MainMid
        /// using an ID copy, and on success it is removed from both local lists. The method returns
        /// whether the delete went ahead.
        /// </summary>
        private bool DeleteSession(Set aSet) {
            bool lRtn = true;
            if (aSet != null) {
                List<Set> lUIDSet = new List<Set>();
                lUIDSet.Add(aSet.IDCopy());
                if (aSet.State != SetState.SCScheduled) {
                    lRtn = (bool)BaseExecuteUIToUI(UIToUI.DeleteSet, UIAControl.MainMid, lUIDSet);
                } else {
                    lRtn = false;
                    ShowMessage.Warning(rcUIA.AnotherProcessIsRunningInThisSQLWorkloadTryAgainWhenTheOtherProcessIsFinished, rsOracleCommon.FailedToProcessRequest, MessageBoxButtons.OK);
                }
                if (lRtn) {
                    HandleDeletedSession(new List<Set>() { aSet });
                }
            }
            return lRtn;
        }

        [System.Obsolete("Old function, nobody will call it.", true)]
        private bool DeleteRecentSet(Set aSet, bool aJustRemoveFromList) {
            return true;
        }

        /// <summary>
        /// Removes each set from both lists by Set equality and refreshes the recent browser. It
        /// does not refresh the active summary.
        /// </summary>
        private void HandleDeletedSession(List<Set> aSet) {
            if (aSet != null) {
                foreach (var theSet in aSet) {
                    if (FRecentSetList != null && FRecentSetList.Contains(theSet)) {
                        FRecentSetList.Remove(theSet);
                    }
                    if (FOpenedList != null && FOpenedList.Contains(theSet)) {
                        FOpenedList.Remove(theSet);
                    }
                }
                ucRecentSession.RefreshData();
            }
        }

        private bool DeleteOpenedSet(Set aSet) {
            return DeleteOpenedSet(aSet, false);
        }

        /// <summary>
        /// With aJustRemoveFromList true, the controller delete is skipped and the set only leaves
        /// the opened list. The PropertyChanged handler is detached before removal so the opened
        /// view stops tracking the set.
        /// </summary>
        private bool DeleteOpenedSet(Set aSet, bool aJustRemoveFromList) {
            bool lRtn = true;
            if (aSet != null) {
                List<Set> lUIDSet = new List<Set>();
                lUIDSet.Add(aSet.IDCopy());
                if (!aJustRemoveFromList) {
                    lRtn = (bool)BaseExecuteUIToUI(UIToUI.DeleteSet, UIAControl.MainMid, lUIDSet);
                }
                if (lRtn) {
                    aSet.PropertyChanged -= ucViewOpenedSession.ucViewSession_PropertyChanged;
                    FOpenedList.Remove(aSet);
                }
            }
            return lRtn;
        }

        /// <summary>
        /// Each opened set is closed once, working from a copy of the list, so a set whose close
        /// fails stays in the opened list.
        /// </summary>
        private void CloseAllOpenedSet() {
            if (FOpenedList != null && FOpenedList.Count > 0) {
                foreach (Set lSet in FOpenedList.ToList()) {
                    CloseSet(lSet);
                }
            }
            // The summary is refreshed once after all closes, including when nothing was open.
            UpdateActiveSetSumamry();
        }

        /// <summary>
        /// Only to use when FOpenedList is a shared one among other UC(s)
        /// </summary>
        /// <param name="aList"></param>
        public void SetOpenedList(BindingList<Set> aList) {
            // Replaces the reference and rebinds the opened-session view to the same list, so adds
            // and removes from other controls show here.
            FOpenedList = aList;
            ucViewOpenedSession.DataSource = aList;
        }

        #region Communication with Controller

        /// <summary>
        /// CommandReturn carries asynchronous LoadSetList batches, ControllerAction carries engine
        /// notifications, and UIToUI carries requests from sibling controls. Cases that do not
        /// return early give back lRtn, which stays null unless set.
        /// </summary>
        public override object ExecuteInUIFromUserControl(Object aAction, Object aObject) {
            Object lRtn = null;
            var setObject = aObject as Set;

            if (aAction is CommandReturn) {
                var lReturnValue = aAction as CommandReturn;

                switch (lReturnValue.Command) {
                    case UIACommand.LoadSetList:
                        LoadSetListReturn(lReturnValue.Type, aObject as List<Set>);
                        break;
                }
            } else if (aAction is ControllerAction) {
                ControllerAction lAction = (ControllerAction)aAction;

                switch (lAction) {
                    case ControllerAction.CloseAllOpenedSet:
                        CloseAllOpenedSet();
                        break;
                    case ControllerAction.NewSet_QAIT:
                        BaseExecuteUIToUI(UIToUI.NewSet, UIAControl.Tab, null);
                        break;
                    case ControllerAction.PrepareUIAndLinkUpEngine:
                        List<string> lRunningSetIDs = new List<string>();
                        List<string> lRunningCommands = new List<string>();
                        List<UIACommand> lRunningCmdCode = new List<UIACommand>();
                        List<string> lRunningUniqueIDs = new List<string>();

                        // Filtering out potential running engine's state.
                        UIAXML.ReadRunningCommands(aObject.ToString(), out lRunningSetIDs, out lRunningCmdCode, out lRunningCommands, out lRunningUniqueIDs);

                        // Sends the running set IDs and commands to the controller. It then walks
                        // the parallel lists by index and registers each running command that has
                        // a unique ID in the concurrency tracking.
                        Action(UIACommand.Linkup, new Object[] { lRunningSetIDs, lRunningCmdCode, lRunningCommands });

                        for (int i = 0; i < lRunningCmdCode.Count; i++) {
                            UIACommand code = lRunningCmdCode[i];
                            string cmd = lRunningUniqueIDs[i];

                            if (!string.IsNullOrEmpty(cmd)) {
                                switch (code) {
                                    case UIACommand.StartCollect:
                                        ConcurrentAdd(cmd, Processing.Collect);
                                        // The set is loaded by ID only to read its RunMode; a
                                        // started or scheduled set is also registered as advising.
                                        Set lSetID = new Set();
                                        lSetID.ID = cmd;
                                        List<Set> lAllSet = ExecuteInController(UIACommand.LoadSet, lSetID) as List<Set>;
                                        if (TCommon.HasElement(lAllSet)) {
                                            foreach (Set lSet in lAllSet) {
                                                if (lSet.RunMode == RunMode.Started || lSet.RunMode == RunMode.Scheduled) {
                                                    ConcurrentAdd(cmd, Processing.Advise);
                                                }
                                            }
                                        }
                                        break;
                                    // All three commands register the workload as Advise
                                    // processing.
                                    case UIACommand.StartAdvise:
                                    case UIACommand.CollectSQLCounters:
                                    case UIACommand.ComputeDeadEnds:
                                        ConcurrentAdd(cmd, Processing.Advise);
                                        break;
                                }
                            }
                        }

                        break;
                    case ControllerAction.CheckIfAnyOtherActiveSession:
                        Set _o = null;
                        // Returns only the bool; the found set is discarded.
                        return IsAnyOtherActiveSession(TConsts.EMPTY_STRING, ref _o);
                    case ControllerAction.UpdateSetRunMode:
                        UpdateSetRunMode(setObject);
                        break;
                    case ControllerAction.UpdateSetState:
                        UpdateSetState(setObject);
                        break;
                    case ControllerAction.UpdateSetName:
                        UpdateSetName(setObject);
                        break;
                    case ControllerAction.UpdateSetID:
                        // A non-string payload is ignored. The indexer overwrites, so a repeated
                        // ID adds nothing new.
                        String cmdStrObject = aObject as String;
                        if (cmdStrObject == null) {
                            break;
                        }
                        DictEveryKnownWorkloadID[cmdStrObject] = cmdStrObject;
                        break;
                    case ControllerAction.UpdateSearchTime:
                        Set activeSet = null;
                        // The new duration is applied only when the update belongs to the set
                        // currently found as active.
                        if (IsAnyOtherActiveSession("-1", ref activeSet) && activeSet != null && setObject != null && activeSet.ID == setObject.ID) {
                            activeSet.SearchDuration = setObject.SearchDuration;
                            UpdateActiveSetDuration(activeSet);
                        }
                        break;
                    case ControllerAction.UpdateSQLCounters:
                        Set activeSetForSQLCounter = null;
                        if (IsAnyOtherActiveSession("-1", ref activeSetForSQLCounter) && activeSetForSQLCounter != null && setObject != null && activeSetForSQLCounter.ID == setObject.ID) {
                            // Counters are shown only for the active set, under the same ID match
                            // as the search-time update.
                            ucSQLAndIndexCounters1.Display(setObject.SQLCounters);
                        }
                        break;
                    default:
                        break;
                }
            } else if (aAction is UIToUI) {
                UIToUI lAction = (UIToUI)aAction;

                switch (lAction) {
                    case UIToUI.CheckIfAnyOtherActiveSession:
                        Set _o = null;
                        // Unlike the ControllerAction form, this returns the active Set itself, or
                        // null through lRtn when none is found.
                        if (IsAnyOtherActiveSession(aObject.ToString(), ref _o)) {
                            return _o;
                        }
                        break;
                    case UIToUI.CanRecoverCrash:
                        return CanRecoverCrash();
                    case UIToUI.NotifySetDeleted:
                        RemoveSetFromRecentList((List<Set>)aObject);
                        break;
                    case UIToUI.GetDefaultWorkloadName:
                        if (aObject == null) {
                            lRtn = GetDefaultNewWorkloadName();
                        } else if (aObject is CollectSource) {
                            lRtn = GetDefaultNewWorkloadName((CollectSource)aObject);
                        }
                        break;
                    case UIToUI.ValidateSetName:
                        // Expects a two-element string array of {set ID, proposed name}; it
                        // returns true when another set already uses the name.
                        lRtn = IsSetNameInUse((String)((String[])aObject)[0], ((String[])aObject)[1]);
                        break;
                    case UIToUI.RefreshLatestGen:
                        String cmdStrObject = aObject as String;
                        Set _latestSet = null;
                        // The full summary reloads only on the current page, and only when the ID
                        // matches the active set.
                        if (IsCurrentPage() && (IsAnyOtherActiveSession("-1", ref _latestSet) && _latestSet != null && _latestSet.ID == cmdStrObject)) {
                            UpdateActiveSetSumamry();
                        }
                        break;
                    case UIToUI.ReturnGens:
                        // Generations are appended only while the graph is visible.
                        if (ucUIAAdviseProgressGraph1.Visible) {
                            if (setObject != null && setObject.Gens != null) {
                                ucUIAAdviseProgressGraph1.ReturnGen(setObject.Gens);
                            }
                        }
                        break;
                    case UIToUI.IsSetListOpen:
                        return UIAUtil.IsFormShowing(FSetList);
                }
            }

            return lRtn;
        }

        #endregion

        #region Overrides Function

        /// <summary>
        /// The set list loads only when NeedLoad is set; the base implementation always runs
        /// afterwards.
        /// </summary>
        public override void LoadPageContent() {
            if (NeedLoad) {
                Action(UIACommand.LoadSetList, null);
            }
            base.LoadPageContent();
        }

        #endregion

        #region Events handler

        private void ucUIAHomeMidUI_KeyDown(object sender, KeyEventArgs e) {
        }

        private void ucOptimizeIndexesHome_Load(object sender, EventArgs e) {
            InitData();
        }

        /// <summary>
        /// Opening is delegated to the Tab control with the clicked Set.
        /// </summary>
        private void ucViewOpenedSession_ItemClicked(object sender, RecentItemClickedEventArgs e) {
            BaseExecuteUIToUI(UIToUI.OpenSet, UIAControl.Tab, e.Item);
        }

        private void ucViewOpenedSession_ItemClickClose(object sender, RecentItemClickedEventArgs e) {
            Set lSet = (Set)e.Item;
            CloseSet(lSet);
        }

        /// <summary>
        /// If the set is already open, the instance from the opened list is passed, so the Tab
        /// receives the object it already tracks rather than the recent-list copy.
        /// </summary>
        private void ucRecentSession_RecentItemClicked(object sender, RecentItemClickedEventArgs e) {
            Set lSet = (Set)e.Item;

            if ((FOpenedList != null) && FOpenedList.Contains(lSet)) {
                int lIndex = FOpenedList.IndexOf(lSet);
                BaseExecuteUIToUI(UIToUI.OpenSet, UIAControl.Tab, FOpenedList[lIndex]);
            } else {
                BaseExecuteUIToUI(UIToUI.OpenSet, UIAControl.Tab, lSet);
            }
        }

        /// <summary>
        /// Deletes only after the user confirms with Yes.
        /// </summary>
        private void ucRecentSession_RecentItemDelete(object sender, RecentItemClickedEventArgs e) {
            Set lSet = e.Item as Set;
            if (ShowMessage.Question(string.Format(rcUIA.DeleteWorkload, lSet.Name), rcUIA.DeleteSQLWorkload, TConsts.EMPTY_STRING, MessageBoxButtons.YesNo) == DialogResult.Yes) {
                DeleteSession(lSet);
            }
        }

        /// <summary>
        /// Only a changed name is sent: an ID copy carrying the new name, flagged as user-defined,
        /// goes to the controller.
        /// </summary>
        private void ucRecentSession_RecentItemModifyName(String aNewName, Object aSet) {
            if ((aSet is Set)) {
                Set lSet = aSet as Set;
                if (aNewName != lSet.Name) {
                    Set lCopySet = lSet.IDCopy();
                    lCopySet.Name = aNewName;
                    lCopySet.IsUserDefinedName = true;
                    ExecuteInController(UIACommand.ModifySetName, lCopySet);
                }
            }
        }

        /// <summary>
        /// New is offered only when CheckOtherActiveSet finds no other active set. Open shows the
        /// set list modally: content and layout load before ShowDialog, the layout is saved after
        /// it, and usage enter and exit events bracket the dialog.
        /// </summary>
        private void ucRecentSession_ButtonClick(object sender, ButtonClickedEventArgs e) {
            if (e.Button.Index == C_BtnIndex_New) {
                if (CheckOtherActiveSet("-1") == null) {
                    BaseExecuteUIToUI(UIToUI.NewSet, UIAControl.Tab, null);
                }
            } else if (e.Button.Index == C_BtnIndex_Open) {
                InitSetListWindow();
                FSetList.UIASetList.LoadPageContent();
                FSetList.UIASetList.LoadLayout();
                Guid feature = UserStatisticsCollector.Instance.SendFeatureEnterEvent("OptimizeIndexes", "OpenSQLWorkload");

                FSetList.ShowDialog(this);
                UserStatisticsCollector.Instance.SendFeatureExitEvent(feature, "OptimizeIndexes", "OpenSQLWorkload");
                FSetList.UIASetList.SaveLayout();
            }
        }

        /// <summary>
        /// The dialog is hidden rather than closed, so FSetList stays reusable.
        /// </summary>
        private void UIASetList_OpenSet(Set aSet) {
            BaseExecuteUIToUI(UIToUI.OpenSet, UIAControl.Tab, aSet);
            FSetList.Hide();
        }

        /// <summary>
        /// Deletes through the Tab control and, on success, drops the sets from the local lists.
        /// </summary>
        private bool UIASetList_DeleteSet(List<Set> aSets) {
            bool sRtn = true;
            if (aSets != null) {
                sRtn = (bool)BaseExecuteUIToUI(UIToUI.DeleteSet, UIAControl.Tab, aSets);

                if (sRtn) {
                    HandleDeletedSession(aSets);
                }
            }
            return sRtn;
        }

        /// <summary>
        /// The opened-session strip is hidden while it holds no items.
        /// </summary>
        private void ucViewOpenedSession_ItemCountChanged(object sender, ItemCountChangedEventArgs e) {
            pnlOpenedSession.Visible = (e.Count > 0);
        }

        /// <summary>
        /// The cast expects the RTF control to raise QLinkClickedEventArgs; the link ID picks the
        /// action.
        /// </summary>
        private void txtDesc_LinkClicked(object sender, LinkClickedEventArgs e) {
            QLinkClickedEventArgs lLinkArgs = (QLinkClickedEventArgs)e;

            if (lLinkArgs.LinkID == C_Link_Open_Optimize_SQL) {
                ExecuteInController_Dispatcher(UIACommand.OpenLab, null);
            } else if (lLinkArgs.LinkID == C_Link_Learn_more) {
                TOracleCommon.ShowOracleHelpTopic(this, 450918);
            }
        }

        /// <summary>
        /// Sets still at None or SetupSource are deleted through the controller; any later state is
        /// only removed from the opened list.
        /// </summary>
        private void CloseSet(Set aSet) {
            if (aSet != null) {
                switch (aSet.State) {
                    case SetState.None:
                    case SetState.SetupSource:
                        DeleteOpenedSet(aSet);
                        break;
                    default:
                        DeleteOpenedSet(aSet, true);
                        break;
                }
            }
        }

        #endregion

        /// <summary>
        /// Keeps the description and recent panels sized to the control on every size change.
        /// </summary>
        private void ucUIAHomeMidUI_SizeChanged(object sender, EventArgs e) {
            ResizeRecentDescPanel();
        }

        /// <summary>
        /// Width is the title table width minus its padding, the separator's margins and the link's
        /// left position. Height 0 means no height limit. Example: width 500, padding 10, margins
        /// 6, left 120 gives a maximum width of 364.
        /// </summary>
        private void tlpActiveTitle_SizeChanged(object sender, EventArgs e) {
            // Control text automatically.
            lblActiveSession.MaximumSize = new Size(tlpActiveTitle.Width - tlpActiveTitle.Padding.Horizontal - lblActiveSplit.Margin.Horizontal - lblActiveSession.Left, 0);
        }

        /// <summary>
        /// Setting Handled stops the editor's default link handling after the set is opened through
        /// the Tab.
        /// </summary>
        private void lblActiveSession_OpenLink(object sender, DevExpress.XtraEditors.Controls.OpenLinkEventArgs e) {
            BaseExecuteUIToUI(UIToUI.OpenSet, UIAControl.Tab, lblActiveSession.EditValue);
            e.Handled = true;
        }

        /// <summary>
        /// Static, so it can clear both saved layouts without an instance.
        /// </summary>
        public static void ResetDefaultLayout() {
            SaveLoadLayout.DeleteLayout(C_Layout_UIAHomeGrid);
            SaveLoadLayout.DeleteLookUpEditLayoutInCommon(C_Layout_OpenedTuningSetPopup);
        }
        internal void LoadLayout() { }

        internal void SaveLayout() { }
    }
}
