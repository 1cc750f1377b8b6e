/*
 * Hosts the pages of an automated tuning workflow and switches which one is visible. The pages are
 * a home page, a source chooser, a criteria input page, a collect page, an advise page and a
 * result detail page. Requests arrive through ExecuteInUIFromUserControl, and a ShowUI request
 * goes to ShowPage. ShowPage first turns the request into a tab, control ID, set state or page,
 * then into a page, then records it as the page of its tab. The page shown last for each tab is
 * kept in CurrentPage and, while a set is current, also in that set's UIPersist, so reselecting
 * the set or tab returns to the same page. The collect, criteria, advise and detail pages are
 * created on first request and placed in pnlMain. The home page sits beside pnlMain and is shown
 * by hiding pnlMain.
 */
using DevExpress.XtraEditors;
using Quest.Tuning.MessageBox;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Quest.Tuning.Common;
using Quest.Tuning.Oracle.Common;
using DevExpress.LookAndFeel;

namespace Quest.Tuning.Oracle.UIA
{
    public class ucUIAMainMidUI : UIAPageMidLvl
    {
        /// <summary>
        /// Null until EnsureCollectMidUIExists creates it; the same holds for the criteria, advise
        /// and detail page fields below.
        /// </summary>
        private ucUIACollect ucUIACollect1;
        private ucUIACriteriaInputMidUI ucUIACollectCriteria1;
        private ucUIAAdvise ucUIAAdvise1;
        private ucUIAGenDetailMidUI ucUIAGenDetailMidUI1;
        /// <summary>
        /// Starts at the enum's default value until ShowPage sets it from the page being shown.
        /// </summary>
        private UIATab CurrentTab;
        /// <summary>
        /// Last page shown for each tab. The constructor adds every tab with a null value, so
        /// indexing by any UIATab value finds a key.
        /// </summary>
        private Dictionary<UIATab, UIAPageMidLvl> CurrentPage = new Dictionary<UIATab, UIAPageMidLvl>();
        private System.ComponentModel.IContainer components;
        private ucUIASetTabHeadMidUI ucUIASetTabMidUI1;
        /// <summary>
        /// The home page is added directly to this control, not to pnlMain, so it can be shown
        /// while pnlMain is hidden.
        /// </summary>
        private ucUIAHomeMidUI ucUIADesc;
        private ucUIAChooseSource ucUIAChooseSource1;
        private PanelControl pnlMain;
        private HelpProvider hlpUIAMainMidUI;

        public ucUIAMainMidUI()
        {
            this.InitializeComponent();

            // Seeds every tab key with null, so the CurrentPage lookups in ShowPage, EnDisable and
            // DecidePage need no ContainsKey test.
            foreach (UIATab lTab in TCommon.EnumValues<UIATab>())
                this.CurrentPage[lTab] = null;
        }

        private void InitHelp()
        {
            // Points the help provider at the Oracle help file and attaches the automated tuning
            // runs topic to this control.
            this.hlpUIAMainMidUI.HelpNamespace = TOracleCommon.GetOracleHelpFile();
            THelpFile.AssignHelpTopic(this.hlpUIAMainMidUI, this, HelpTopics.AutomatedTuningRuns);
        }       

        internal void LinkBaseUserControl(ucUIABaseUI ucUIABaseUI)
        {
            // Registers this control and its three designer-created children with the base UI,
            // each under its own UIAControl ID. Pages created later register with this.BaseUI when
            // they are built.
            this.RegisterBaseUserControl(ucUIABaseUI, UIAControl.MainMid);

            this.ucUIADesc.RegisterBaseUserControl(ucUIABaseUI, UIAControl.Desc);

            this.ucUIASetTabMidUI1.RegisterBaseUserControl(ucUIABaseUI, UIAControl.Tab);

            this.ucUIAChooseSource1.RegisterBaseUserControl(ucUIABaseUI, UIAControl.ChooseSource);

            // Hands the home page the tab header's set list.
            this.ucUIADesc.SetOpenedList(this.ucUIASetTabMidUI1.SetList);
        }

        /// <summary>
        /// Returns null except for GetCurrentSetConnection, IsCurrentPage and DeleteSet. aObject is
        /// read as a Set when it is one, and is used unchanged otherwise.
        /// </summary>
        public override object ExecuteInUIFromUserControl(object aAction, object aObject)
        {
            object lReturn = null;
            Set lSet = aObject as Set;

            if (aAction is CommandReturn)
            {
                CommandReturn lCommandReturn = aAction as CommandReturn;

                switch (lCommandReturn.Command)
                {
                    case UIACommand.ResetCollect:
                        ReturnResetCollect(lCommandReturn, lSet);
                        break;

                    case UIACommand.ResetResult:
                        ReturnResetResult(lCommandReturn, lSet);
                        break;

                }
            }
            else if (aAction is ControllerAction)
            {
                switch ((ControllerAction)aAction)
                {
                    case ControllerAction.UpdateConnectionProfile:
                        // Copies the update only when the incoming set is the current set, so
                        // updates for other sets are ignored here.
                        if (lSet != null && this.CurrentSet != null && IsCurrent(lSet))
                        {
                            this.CurrentSet.ConnectionProfile = lSet.ConnectionProfile;
                            this.CurrentSet.ParsingSchema = lSet.ParsingSchema;
                        }
                        break;

                    case ControllerAction.UpdateNumOfTable:
                        if (lSet != null && this.CurrentSet != null && IsCurrent(lSet))
                            this.CurrentSet.NumberOfTableToRecommendIndexes = lSet.NumberOfTableToRecommendIndexes;
                        break;
                }
            }
            else if (aAction is UIToUI)
            {
                switch ((UIToUI)aAction)
                {
                    case UIToUI.SetCurrentSet:
                        // Replaces the current set, then lets the tab header recompute its enabled
                        // state for the new set.
                        CurrentSet = lSet;
                        this.ucUIASetTabMidUI1.Endisable();
                        break;

                    case UIToUI.GetCurrentSetConnection:
                        // Expects a current set, because CurrentSet is dereferenced without a null
                        // test.
                        return CurrentSet.ConnectionProfile;

                    case UIToUI.ShowUI:
                        ShowPage(aObject);
                        break;

                    case UIToUI.IsCurrentPage:
                        // Compares by reference the page recorded for the current tab with the
                        // object passed in.
                        return (CurrentPage[this.CurrentTab] == aObject);

                    case UIToUI.CurrentPageEndisable:
                        if (this.CurrentPage[this.CurrentTab] != null)
                            this.CurrentPage[this.CurrentTab].Endisable();
                        break;

                    case UIToUI.DeleteSet:
                        // Action returns a boxed bool for DeleteSet. The home page and tab header
                        // hear of the deletion only when it succeeded.
                        lReturn = this.Action(Actions.DeleteSet, aObject);

                        if (((bool)(lReturn)) && (aObject != null))
                        {
                            base.BaseExecuteUIToUI(UIToUI.NotifySetDeleted, UIAControl.Desc, aObject);
                            base.BaseExecuteUIToUI(UIToUI.NotifySetDeleted, UIAControl.Tab, aObject);
                        }
                        break;

                    case UIToUI.EnsureCollectMidUIExists:
                        EnsureCollectMidUIExists();
                        break;

                    case UIToUI.EnsureGenDetailMidUIExists:
                        EnsureGenDetailMidUIExists();
                        break;

                    case UIToUI.EnsureAdviseMidUIExists:
                        EnsureAdviseMidUIExists();
                        break;

                    case UIToUI.EnsureCollectCriteriaMidUIExists:
                        EnsureCollectCriteriaMidUIExists();
                        break;
                }
            }

            return lReturn;
        }

        /// <summary>
        /// Maps a page to its tab, with three pages sharing the SQL tab. For example, the collect
        /// page gives SQL, and any page not listed gives None.
        /// </summary>
        private UIATab GetTab(UIAPageMidLvl page)
        {
            if (page == this.ucUIADesc)
                return UIATab.Home;
            if ((page == this.ucUIAChooseSource1) || (page == this.ucUIACollectCriteria1) || (page == this.ucUIACollect1))
                return UIATab.SQL;
            if (page == this.ucUIAAdvise1)
                return UIATab.Process;
            if (page == this.ucUIAGenDetailMidUI1)
                return UIATab.Result;
            return UIATab.None;
        }

        private void ShowPage(object aObject)
        {
            // Captured before the page changes, and later used both for the progress bar refresh
            // and for persisting the tab and page into the set.
            bool lIsSetOriented = (CurrentSet != null);

            UIAPageMidLvl lPrevPage = CurrentPage[CurrentTab];
            // DecidePage falls back to the home page, so a request it cannot resolve shows home.
            UIAPageMidLvl lPage = DecidePage(aObject);
            if (lPage == null)
                return;

            // Switches between the home page and pnlMain, the panel that holds the tab header and
            // every other page.
            if (lPage != ucUIADesc)
                this.ShowUIA();
            else
                this.ShowHome();

            this.SuspendLayout();

            // The tab is derived from the chosen page, not from the request. Asking for the
            // collect control therefore selects the SQL tab.
            this.CurrentTab = GetTab(lPage);

            this.BaseExecuteUIToUI(UIToUI.SyncTab, UIAControl.Tab, this.CurrentTab);

            // Recorded before loading, so EnDisable and any IsCurrentPage query made while the
            // page loads see the new page.
            CurrentPage[this.CurrentTab] = lPage;

            // Content is invalidated only on a real page switch. Showing the same page again keeps
            // it unless it reports NeedLoad.
            if (lPage != lPrevPage)
                lPage.InvalidateContent();

            if (lPage.NeedLoad)
            {
                // The status bar is cleared only when the page actually reloads.
                ClearStatusBar();
                lPage.LoadPageContent();
            }

            EnDisable(lIsSetOriented);

            // Hides every other page in pnlMain and removes it from tab navigation. Only controls
            // that are UIAPageMidLvl are affected.
            foreach (object obj in this.pnlMain.Controls)
            {
                UIAPageMidLvl lP = obj as UIAPageMidLvl;
                if ((lP != null) && (lP != lPage))
                {
                    lP.Visible = false;
                    lP.TabStop = false;
                }
            }

            lPage.Visible = true;
            lPage.TabStop = true;

            lPage.Endisable();

            this.ResumeLayout();

            // Stores the tab and page in the current set. A later request with the same set or tab
            // then reopens this page through DecideUsingWhatToDecidePage.
            if (lIsSetOriented)
            {
                CurrentSet.UIPersist = CurrentSet.UIPersist ?? new UIPersist();
                CurrentSet.UIPersist.CurrentTab = this.CurrentTab;
                CurrentSet.UIPersist.CurrentPage = CurrentSet.UIPersist.CurrentPage ?? new Dictionary<UIATab, UIAPageMidLvl>();
                CurrentSet.UIPersist.CurrentPage[this.CurrentTab] = lPage;
            }

            // Focus moves to the tab header only when the page changed.
            if (lPage != lPrevPage)
                this.ucUIASetTabMidUI1.Focus();
        }

        /// <summary>
        /// Works in two steps: first choose what to decide by, then map that value to a page. A
        /// UIAMidLvl that is not a UIAPageMidLvl gives null, which like every other null result
        /// falls back to the home page.
        /// </summary>
        private UIAPageMidLvl DecidePage(object aObject)
        {
            UIAPageMidLvl lPage = null;
            object lWhatToDecidePageWith = null;

            lWhatToDecidePageWith = DecideUsingWhatToDecidePage(aObject);

            if (lWhatToDecidePageWith is UIATab)
            {
                lPage = DecidePage((UIATab)lWhatToDecidePageWith);
            }
            else if (lWhatToDecidePageWith is UIAControl)
            {
                lPage = DecidePage((UIAControl)lWhatToDecidePageWith);
            }
            else if (lWhatToDecidePageWith is SetState)
            {
                lPage = DecidePage((SetState)lWhatToDecidePageWith);
            }
            else if (lWhatToDecidePageWith is UIAMidLvl)
            {
                lPage = lWhatToDecidePageWith as UIAPageMidLvl;
            }

            if (lPage == null)
                lPage = this.ucUIADesc;

            return lPage;
        }

        /// <summary>
        /// Refreshes the current tab's page, except that count text is skipped on the Result tab.
        /// The progress bar for the current set is refreshed only when a set was current at the
        /// start of ShowPage.
        /// </summary>
        private void EnDisable(bool IsSetOriented)
        {
            if (this.CurrentPage[this.CurrentTab] != null)
            {
                if (this.CurrentTab != UIATab.Result)
                    this.CurrentPage[this.CurrentTab].RefreshCountText();

                if (IsSetOriented)
                    RefreshProgressBar(CurrentSet);
            }
        }

        /// <summary>
        /// Control IDs and set states pass through unchanged, and a Set is resolved by the overload
        /// below. For a tab with a current set, a page stored in the set's UIPersist wins.
        /// Otherwise the SQL tab picks the source chooser during the setup stage and the criteria
        /// page after it, and other tabs pass through. Without a current set, the last page
        /// recorded for the tab is used.
        /// </summary>
        private object DecideUsingWhatToDecidePage(object aObject)
        {
            object lWhatToDecidePageWith = null;

            if (aObject is Set)
            {
                lWhatToDecidePageWith = DecideUsingWhatToDecidePage((Set)aObject);
            }
            else if (aObject is UIAControl)
            {
                lWhatToDecidePageWith = aObject;
            }
            else if (aObject is SetState)
            {
                lWhatToDecidePageWith = aObject;
            }
            else if (aObject is UIATab)
            {
                UIATab lTab = (UIATab)aObject;

                if (CurrentSet != null)
                {
                    if (CurrentSet.UIPersist != null && CurrentSet.UIPersist.CurrentPage != null && CurrentSet.UIPersist.CurrentPage.ContainsKey(lTab))
                        lWhatToDecidePageWith = CurrentSet.UIPersist.CurrentPage[lTab];

                    else if (lTab == UIATab.SQL)
                        if (this.CurrentSet != null)
                            lWhatToDecidePageWith = (UIAState.IsSetupStage(this.CurrentSet.State) ? UIAControl.ChooseSource : UIAControl.CollectCriteria);
                        else
                            lWhatToDecidePageWith = UIAControl.CollectCriteria;

                    else
                        lWhatToDecidePageWith = lTab;
                }
                else
                {
                    // May be null for a tab never shown, for example Process before any advise
                    // page. DecidePage then shows home.
                    lWhatToDecidePageWith = CurrentPage[lTab];
                }
            }
            else if (aObject == null)
            {
                lWhatToDecidePageWith = null;
            }

            return lWhatToDecidePageWith;
        }

        /// <summary>
        /// If the set is the current one and its persisted current tab has a stored page, that page
        /// is reopened. Otherwise the set's State decides, so a set that is not current goes to the
        /// page for its stage.
        /// </summary>
        private object DecideUsingWhatToDecidePage(Set aSet)
        {
            object lWhatToDecidePageWith;

            if (IsCurrent(aSet) && CurrentSet.UIPersist != null && CurrentSet.UIPersist.CurrentPage != null && CurrentSet.UIPersist.CurrentPage.ContainsKey(CurrentSet.UIPersist.CurrentTab))
                lWhatToDecidePageWith = CurrentSet.UIPersist.CurrentPage[CurrentSet.UIPersist.CurrentTab];
            else
                lWhatToDecidePageWith = aSet.State;

            return lWhatToDecidePageWith;
        }       

        /// <summary>
        /// Each named tab gets its default page, creating it if needed. Any other value, such as
        /// None, stays on the page of the current tab.
        /// </summary>
        private UIAPageMidLvl DecidePage(UIATab tab)
        {
            switch (tab)
            {
                case UIATab.Home:
                    return this.ucUIADesc;

                case UIATab.SQL:
                    this.EnsureCollectCriteriaMidUIExists();
                    return this.ucUIACollectCriteria1;

                case UIATab.Process:
                    this.EnsureAdviseMidUIExists();
                    return this.ucUIAAdvise1;

                case UIATab.Result:
                    this.EnsureGenDetailMidUIExists();
                    return this.ucUIAGenDetailMidUI1;
            }

            return CurrentPage[this.CurrentTab];
        }

        /// <summary>
        /// Both setup-criteria states, including the reset-collect error, go to criteria input.
        /// Both restart states, including the reset-result error, go to the collect page. Any
        /// process-stage state goes to the advise page. Any state not covered stays on the current
        /// tab's page.
        /// </summary>
        private UIAPageMidLvl DecidePage(SetState state)
        {
            switch (state)
            {
                case SetState.SetupSource:
                    return this.ucUIAChooseSource1;

                case SetState.SetupCriteria:
                case SetState.SCErrorResetCollect:
                    this.EnsureCollectCriteriaMidUIExists();
                    return this.ucUIACollectCriteria1;

                case SetState.SCRestarted:
                case SetState.SCErrorResetResult:
                    this.EnsureCollectMidUIExists();
                    return this.ucUIACollect1;

                default:
                    if (UIAState.IsProcessStage(state))
                    {
                        this.EnsureAdviseMidUIExists();
                        return this.ucUIAAdvise1;
                    }
                    return CurrentPage[this.CurrentTab];
            }
        }

        /// <summary>
        /// The source chooser and home page are created by the designer, so only the lazily created
        /// pages need an Ensure call here.
        /// </summary>
        private UIAPageMidLvl DecidePage(UIAControl controlID)
        {
            switch (controlID)
            {
                case UIAControl.Desc:
                    return this.ucUIADesc;

                case UIAControl.CollectCriteria:
                    this.EnsureCollectCriteriaMidUIExists();
                    return this.ucUIACollectCriteria1;

                case UIAControl.Collect:
                    this.EnsureCollectMidUIExists();
                    return this.ucUIACollect1;

                case UIAControl.Process:
                    this.EnsureAdviseMidUIExists();
                    return this.ucUIAAdvise1;

                case UIAControl.GenDetail:
                    this.EnsureGenDetailMidUIExists();
                    return this.ucUIAGenDetailMidUI1;

                case UIAControl.ChooseSource:
                    return this.ucUIAChooseSource1;
            }

            return CurrentPage[this.CurrentTab];
        }

        /// <summary>
        /// Builds the collect page once, hidden, so ShowPage decides when it appears. Later calls
        /// do nothing while the field is set.
        /// </summary>
        private void EnsureCollectMidUIExists()
        {
            if (this.ucUIACollect1 == null)
            {
                this.ucUIACollect1 = new ucUIACollect();
                this.ucUIACollect1.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(254)))), ((int)(((byte)(254)))));
                this.ucUIACollect1.Appearance.Options.UseBackColor = true;
                this.ucUIACollect1.Dock = System.Windows.Forms.DockStyle.Fill;
                this.ucUIACollect1.Location = new System.Drawing.Point(0, 24);
                this.ucUIACollect1.Name = "ucUIACollect1";
                this.ucUIACollect1.Size = new System.Drawing.Size(924, 671);
                this.ucUIACollect1.TabIndex = 1;
                this.ucUIACollect1.Visible = false;

                this.pnlMain.Controls.Add(this.ucUIACollect1);
                // In Windows Forms, docking follows reverse z-order. Bringing the fill-docked page
                // to the front lets it fill the space left below the top-docked tab header.
                this.ucUIACollect1.BringToFront();

                // Registered with the base UI before LoadLayout, so the page is linked when its
                // saved layout is applied.
                this.ucUIACollect1.RegisterBaseUserControl(this.BaseUI, UIAControl.Collect);
                this.ucUIACollect1.LoadLayout();
            }
        }

        /// <summary>
        /// The criteria page is linked through LinkBaseUserControl and loads no saved layout,
        /// unlike the collect and advise pages.
        /// </summary>
        private void EnsureCollectCriteriaMidUIExists()
        {
            if (this.ucUIACollectCriteria1 == null)
            {
                this.ucUIACollectCriteria1 = new ucUIACriteriaInputMidUI();
                this.ucUIACollectCriteria1.Appearance.BackColor = System.Drawing.Color.White;
                this.ucUIACollectCriteria1.Appearance.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(236)))), ((int)(((byte)(255)))));
                this.ucUIACollectCriteria1.Appearance.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
                this.ucUIACollectCriteria1.Appearance.Options.UseBackColor = true;
                this.ucUIACollectCriteria1.Dock = System.Windows.Forms.DockStyle.Fill;
                this.ucUIACollectCriteria1.Location = new System.Drawing.Point(0, 24);
                this.ucUIACollectCriteria1.Name = "ucUIACollectCriteria1";
                this.ucUIACollectCriteria1.Size = new System.Drawing.Size(924, 671);
                this.ucUIACollectCriteria1.TabIndex = 1;
                this.ucUIACollectCriteria1.Visible = false;

                this.pnlMain.Controls.Add(this.ucUIACollectCriteria1);
                this.ucUIACollectCriteria1.BringToFront();

                // Hooks the new criteria page to the base UI taken from this control.
                this.ucUIACollectCriteria1.LinkBaseUserControl(this.BaseUI);
            }
        }

        private void EnsureAdviseMidUIExists()
        {
            if (this.ucUIAAdvise1 == null)
            {
                this.ucUIAAdvise1 = new ucUIAAdvise();
                this.ucUIAAdvise1.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(254)))), ((int)(((byte)(254)))));
                this.ucUIAAdvise1.Appearance.Options.UseBackColor = true;
                this.ucUIAAdvise1.Dock = System.Windows.Forms.DockStyle.Fill;
                this.ucUIAAdvise1.Location = new System.Drawing.Point(0, 24);
                this.ucUIAAdvise1.Name = "ucUIAAdvise1";
                this.ucUIAAdvise1.Size = new System.Drawing.Size(924, 671);
                this.ucUIAAdvise1.TabIndex = 2;
                this.ucUIAAdvise1.Visible = false;

                this.pnlMain.Controls.Add(this.ucUIAAdvise1);
                this.ucUIAAdvise1.BringToFront();

                this.ucUIAAdvise1.RegisterBaseUserControl(this.BaseUI, UIAControl.Process);
                this.ucUIAAdvise1.LoadLayout();
            }
        }

        /// <summary>
        /// The detail page is both linked and given its saved layout, and it is removed from
        /// per-set UI in Action when sets are deleted.
        /// </summary>
        private void EnsureGenDetailMidUIExists()
        {
            if (this.ucUIAGenDetailMidUI1 == null)
            {
                this.ucUIAGenDetailMidUI1 = new ucUIAGenDetailMidUI();
                this.ucUIAGenDetailMidUI1.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(254)))), ((int)(((byte)(254)))));
                this.ucUIAGenDetailMidUI1.Appearance.Options.UseBackColor = true;
                this.ucUIAGenDetailMidUI1.Dock = System.Windows.Forms.DockStyle.Fill;
                this.ucUIAGenDetailMidUI1.Location = new System.Drawing.Point(0, 24);
                this.ucUIAGenDetailMidUI1.Name = "ucUIAGenDetailMidUI1";
                this.ucUIAGenDetailMidUI1.Size = new System.Drawing.Size(924, 671);
                this.ucUIAGenDetailMidUI1.TabIndex = 3;
                this.ucUIAGenDetailMidUI1.Visible = false;

                this.pnlMain.Controls.Add(this.ucUIAGenDetailMidUI1);
                this.ucUIAGenDetailMidUI1.BringToFront();

                this.ucUIAGenDetailMidUI1.LinkBaseUserControl(this.BaseUI);
                this.ucUIAGenDetailMidUI1.LoadLayout();
            }
        }

        /// <summary>
        /// Both this method and ShowUIA set the home page and pnlMain to opposite visibility, so
        /// only one of them shows at a time.
        /// </summary>
        private void ShowHome()
        {
            this.pnlMain.Visible = false;
            this.ucUIADesc.Visible = true;
        }

        private void ShowUIA()
        {
            this.pnlMain.Visible = true;
            this.ucUIADesc.Visible = false;
        }

        private void ucUIAMainMidUI_Load(object sender, EventArgs e)
        {
            // At run time the first view is the home page. The designer skips navigation.
            if (!DesignMode)
                Navigate(UIAControl.Desc);
        }

        private enum Actions
        {
            None,
            DeleteSet
        }

        /// <summary>
        /// For DeleteSet, every set must pass the concurrency check, and the loop stops at the
        /// first failure. The controller delete runs only if all pass, and success means it
        /// returned non-null. An empty list or a non-list argument leaves the result false, so
        /// nothing is deleted.
        /// </summary>
        private object Action(Actions action, object arg)
        {
            object lReturn = null;
            List<Set> lSets = arg as List<Set>;

            if (action == Actions.DeleteSet)
            {
                lReturn = false;

                if (lSets != null)
                {
                    foreach (Set lSet in lSets)
                    {
                        lReturn = this.ConcurrentNoHit_ShowError(lSet.ID, Processing.DeleteSet);

                        if (!(bool)(lReturn))
                            break;
                    }

                    if ((bool)(lReturn))
                        lReturn = this.ExecuteInController(UIACommand.DeleteSet, lSets) != null;

                    if ((bool)(lReturn) && (this.ucUIAGenDetailMidUI1 != null))
                    {
                        // Detail views for deleted sets are removed only if the detail page has
                        // been created.
                        foreach (Set lSet in lSets)
                            this.ucUIAGenDetailMidUI1.RemoveUI(lSet.ID);
                    }
                }
            }

            // The enabled state is recomputed whether or not the deletion went ahead.
            Endisable();

            return lReturn;
        }

        /// <summary>
        /// On a successful reset of the current set, navigates to the page for its new state, then
        /// drops its SQL list and error message. ReturnResetResult below keeps the SQL list.
        /// </summary>
        private void ReturnResetCollect(CommandReturn aResult, Set aSet)
        {
            if (aResult.Type == ReturnType.Success && aSet != null && CurrentSet != null && IsCurrent(aSet))
            {
                Navigate(aSet.State);
                CurrentSet.SQLs = null;
                CurrentSet.ErrorMessage = null;
            }
        }

        private void ReturnResetResult(CommandReturn aResult, Set aSet)
        {
            if (aResult.Type == ReturnType.Success && aSet != null && CurrentSet != null && IsCurrent(aSet))
            {
                Navigate(aSet.State);
                CurrentSet.ErrorMessage = null;
            }
        }

        /// <summary>
        /// Saves the home page and whichever of the collect, advise and detail pages exist. The
        /// criteria page and source chooser are not included.
        /// </summary>
        public void SaveLayout()
        {
            this.ucUIADesc.SaveLayout();

            if (this.ucUIACollect1 != null)
                this.ucUIACollect1.SaveLayout();

            if (this.ucUIAAdvise1 != null)
                this.ucUIAAdvise1.SaveLayout();

            if (this.ucUIAGenDetailMidUI1 != null)
                this.ucUIAGenDetailMidUI1.SaveLayout();
        }

        /// <summary>
        /// Suspends layout so the layouts of several pages apply in one pass.
        /// </summary>
        public void LoadLayout()
        {
            this.SuspendLayout();

            this.ucUIADesc.LoadLayout();

            if (this.ucUIACollect1 != null)
                this.ucUIACollect1.LoadLayout();

            if (this.ucUIAAdvise1 != null)
                this.ucUIAAdvise1.LoadLayout();

            if (this.ucUIAGenDetailMidUI1 != null)
                this.ucUIAGenDetailMidUI1.LoadLayout();

            this.ResumeLayout();
        }

        /// <summary>
        /// Static, so it works on the page classes' default layouts rather than on this instance's
        /// pages. It also covers the set list class.
        /// </summary>
        public static void ResetLayout()
        {
            ucUIAHomeMidUI.ResetDefaultLayout();
            ucUIACollect.ResetLayout();
            ucUIAAdvise.ResetLayout();
            ucUIAGenDetailMidUI.ResetLayout();
            ucUIASetList.ResetLayout();
        }

        /// <summary>
        /// Only the criteria page, and only once it exists, gets a scroll minimum scaled by the DPI
        /// factor, so it scrolls rather than shrinking below that size.
        /// </summary>
        protected override void CustomScaleControl(SizeF aFactor, BoundsSpecified aSpecified)
        {
            if (ucUIACollectCriteria1 != null)
            {
                ucUIACollectCriteria1.AutoScrollMinSize = DPI.Scale(new Size(850, 566), aFactor);
                ucUIACollectCriteria1.AutoScroll = true;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. pnlMain and the home page both fill this control, and visibility
        /// decides which one shows. Inside pnlMain the tab header docks at the top and the source
        /// chooser fills the rest.
        /// </summary>
        private void InitializeComponent()
        {
            this.ucUIASetTabMidUI1 = new ucUIASetTabHeadMidUI();
            this.ucUIAChooseSource1 = new ucUIAChooseSource();
            this.ucUIADesc = new ucUIAHomeMidUI();
            this.pnlMain = new PanelControl();
            this.hlpUIAMainMidUI = new System.Windows.Forms.HelpProvider();
            ((System.ComponentModel.ISupportInitialize)(this.pnlMain)).BeginInit();
            this.pnlMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // ucUIASetTabMidUI1
            // 
            this.ucUIASetTabMidUI1.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(126)))), ((int)(((byte)(163)))), ((int)(((byte)(218)))));
            this.ucUIASetTabMidUI1.Appearance.Options.UseBackColor = true;
            this.ucUIASetTabMidUI1.AutoSize = true;
            this.ucUIASetTabMidUI1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ucUIASetTabMidUI1.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucUIASetTabMidUI1.Location = new System.Drawing.Point(0, 0);
            this.ucUIASetTabMidUI1.LookAndFeel.Style = LookAndFeelStyle.UltraFlat;
            this.ucUIASetTabMidUI1.LookAndFeel.UseDefaultLookAndFeel = false;
            this.ucUIASetTabMidUI1.Name = "ucUIASetTabMidUI1";
            this.ucUIASetTabMidUI1.Size = new System.Drawing.Size(924, 24);
            this.ucUIASetTabMidUI1.TabIndex = 0;
            // 
            // ucUIAChooseSource1
            // 
            this.ucUIAChooseSource1.Appearance.BackColor = System.Drawing.Color.White;
            this.ucUIAChooseSource1.Appearance.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(236)))), ((int)(((byte)(255)))));
            this.ucUIAChooseSource1.Appearance.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.ucUIAChooseSource1.Appearance.Options.UseBackColor = true;
            this.ucUIAChooseSource1.AutoScroll = true;
            this.ucUIAChooseSource1.AutoScrollMinSize = new System.Drawing.Size(500, 0);
            this.ucUIAChooseSource1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucUIAChooseSource1.Location = new System.Drawing.Point(0, 24);
            this.ucUIAChooseSource1.Name = "ucUIAChooseSource1";
            this.ucUIAChooseSource1.Size = new System.Drawing.Size(924, 671);
            this.ucUIAChooseSource1.TabIndex = 4;
            // 
            // ucUIADesc
            // 
            this.ucUIADesc.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(185)))), ((int)(((byte)(210)))), ((int)(((byte)(241)))));
            this.ucUIADesc.Appearance.Options.UseBackColor = true;
            this.ucUIADesc.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucUIADesc.Location = new System.Drawing.Point(0, 0);
            this.ucUIADesc.Name = "ucUIADesc";
            this.ucUIADesc.Size = new System.Drawing.Size(924, 695);
            this.ucUIADesc.TabIndex = 0;
            // 
            // pnlMain
            // 
            this.pnlMain.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlMain.Controls.Add(this.ucUIAChooseSource1);
            this.pnlMain.Controls.Add(this.ucUIASetTabMidUI1);
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Location = new System.Drawing.Point(0, 0);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(924, 695);
            this.pnlMain.TabIndex = 5;
            // 
            // ucUIAMainMidUI
            // 
            this.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(254)))), ((int)(((byte)(254)))));
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlMain);
            this.Controls.Add(this.ucUIADesc);
            this.Name = "ucUIAMainMidUI";
            this.Size = new System.Drawing.Size(924, 695);
            this.Load += new System.EventHandler(this.ucUIAMainMidUI_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pnlMain)).EndInit();
            this.pnlMain.ResumeLayout(false);
            this.pnlMain.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
