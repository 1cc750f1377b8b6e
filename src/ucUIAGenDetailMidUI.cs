/*
 * Coordinates the detail view of one tuning generation, kept in the static
 * UIAGenDetailMidLvl.CurrentGen so the child pages share it. Other controls send commands through
 * ExecuteInUIFromUserControl to switch or reset the generation and to refresh the banner that
 * compares it with the latest generation. Navigation runs through a breadcrumb bar whose items
 * each carry a BreadcrumbTag naming a content page and an optional object. Selecting an item
 * passes data to a child page and then changes tab, so HandleSelectedPageChanged loads that page.
 * When the set changes, breadcrumb state is saved to UIStore per set, and it is restored only when
 * the stored generation ID matches the current one.
 */
#region

using System.Collections.Generic;
using System.Windows.Forms;
using Quest.Tuning.Common;
using Quest.Tuning.Common.Business;
using Quest.Tuning.Common.Business.CollectUserStatistics;
using Quest.Tuning.Common.DevExpressCtrls;
using Quest.Tuning.Oracle.SQLWorkload;
using Quest.Tuning.Oracle.Common;

#endregion

namespace Quest.Tuning.Oracle.UIA
{
    public partial class ucUIAGenDetailMidUI : UIAGenDetailMidLvl
    {
        /// <summary>
        /// Names the three pieces of breadcrumb state kept in UIStore; each value is combined with
        /// a tuning set ID by ComposeUIKey to form a store key.
        /// </summary>
        private enum UIMember
        {
            BreadCrumbItems,
            CurrentItemIndex,
            CurrentGenID
        };

        /// <summary>
        /// Latest generation as delivered by the RefreshLatestGen command; while it is null the
        /// outdated banner stays hidden.
        /// </summary>
        private Gen FLatestGen = null;
        /// <summary>
        /// Link ID placed in the banner's "here" link; txtOutdateMessage_LinkClicked compares
        /// against it to recognise that link.
        /// </summary>
        private const string C_LinkID_ViewLatestGen = "ViewLatestGen";

        public ucUIAGenDetailMidUI()
        {
            InitializeComponent();
            
            // Skipped in the designer so that help file lookup, enable logic and the subscription
            // to the static set-changing event only happen at runtime.
            if (!DesignMode)
            {
                Endisable();
                InitHelp();

                UIAMidLvl.OnSetChanging += ucUIAGenDetailMidUI_OnSetChanging;
            }
        }
        
        /// <summary>
        /// Points the help provider at the Oracle help file and gives the whole control the Result
        /// topic, then gives the report child its own Report topic.
        /// </summary>
        private void InitHelp()
        {
            hlpUIAResult.HelpNamespace = TOracleCommon.GetOracleHelpFile();
            THelpFile.AssignHelpTopic(hlpUIAResult, this, HelpTopics.Result);
            THelpFile.AssignHelpTopic(hlpUIAResult, ucUIAWorkloadReport1, HelpTopics.Report);
        }

        /// <summary>
        /// Registers this control and each child page with the base UI under its own UIAControl
        /// value; the SQL page does its registration through its own LinkBaseUserControl.
        /// </summary>
        internal void LinkBaseUserControl(ucUIABaseUI ucUIABaseUI)
        {
            this.RegisterBaseUserControl(ucUIABaseUI,          UIAControl.GenDetail);
            ucUIAGenDetailIndex1.RegisterBaseUserControl(ucUIABaseUI,   UIAControl.GenDetailIndex);
            ucUIAGenDetailSQL1.LinkBaseUserControl(ucUIABaseUI);
            ucUIAGenDetailSummaryMidUI1.RegisterBaseUserControl(ucUIABaseUI, UIAControl.GenDetailSummary);
            ucUIAGenIndexScriptMidUI1.RegisterBaseUserControl(ucUIABaseUI,   UIAControl.GenDetailIndexScript);
            ucUIAWorkloadReport1.RegisterBaseUserControl(ucUIABaseUI,        UIAControl.WorkloadReport);
        }

        /// <summary>
        /// CommandReturn actions match no case and return null; among UIToUI commands only
        /// GetCurrentBreadcrumbTag returns a value, and every other path returns null.
        /// </summary>
        public override object ExecuteInUIFromUserControl(object aAction, object aObject)
        {
            object rtn = null;

            if (aAction is CommandReturn)
            {
                switch ((aAction as CommandReturn).Command)
                {
                    
                } //..end of command switch
            }    //..end of action is command
            else if (aAction is UIToUI)
            {
                UIToUI cmd = (UIToUI)aAction;
                switch (cmd)
                {
                    case UIToUI.SetGen:
                        // True only when no generation was current before this call, that is, the
                        // first generation shown since the last reset.
                        bool isLoadBreadCrumbRoot = false;
                        if (UIAGenDetailMidLvl.CurrentGen == null)
                        {
                            isLoadBreadCrumbRoot = true;
                        }
                        Gen newGen = (Gen)aObject;
                        if (UIAGenDetailMidLvl.CurrentGen != null )
                        {
                            // Moving to a different generation ID, or to none, drops the index and
                            // SQL lists loaded on the outgoing generation object; setting the same
                            // ID again keeps them.
                            if (newGen == null || UIAGenDetailMidLvl.CurrentGen.ID != newGen.ID)
                            {
                                //новое поколение - стираем загруженные данные весь предыдущий анализ
                                UIAGenDetailMidLvl.CurrentGen.Indexes = null;
                                UIAGenDetailMidLvl.CurrentGen.SQLs = null;
                            }
                        }
                        RememberGen(newGen);
          
                        // The root item is rebuilt when the bar is empty or when a generation was
                        // already current. Example: CurrentGen is null and the bar holds 3 items,
                        // so isLoadBreadCrumbRoot is true and Count is nonzero, and the existing
                        // items are kept.
                        if ((ucBreadCrumbBar.Items.Count == 0) || !isLoadBreadCrumbRoot)
                        {
                            CreateBreadCrumbRootItem();
                        }        
                        // Selects Summary without raising SelectedPageChanged, so this tab switch
                        // does not itself trigger LoadContent.
                        SilentChangeTab(tabSummary);
                        CheckWhetherShowOutdateMessage();
                        BaseExecuteUIToUI(UIToUI.EnDisable, UIAControl.Tab);
                        break;

                    // Same generation swap as SetGen, but the bar is only emptied; no root item is
                    // created and LoadUIForGen is not called, so no saved trail is restored here.
                    case UIToUI.SetGenWithoutLoad:
                         Gen newGen2 = (Gen)aObject;
                         if (UIAGenDetailMidLvl.CurrentGen != null)
                         {
                             if (newGen2 == null || UIAGenDetailMidLvl.CurrentGen.ID != newGen2.ID)
                             {
                                 //новое поколение - стираем загруженные данные весь предыдущий анализ
                                 UIAGenDetailMidLvl.CurrentGen.Indexes = null;
                                 UIAGenDetailMidLvl.CurrentGen.SQLs = null;
                             }
                         }
                        RememberGen(newGen2);
                        ucBreadCrumbBar.ClearData();
                        SilentChangeTab(tabSummary);
                        CheckWhetherShowOutdateMessage();
                        BaseExecuteUIToUI(UIToUI.EnDisable, UIAControl.Tab);
                        break;
                    
                    // Only updates the latest generation and the banner; the displayed generation
                    // does not change.
                    case UIToUI.RefreshLatestGen:
                        FLatestGen = (Gen)aObject;
                        CheckWhetherShowOutdateMessage();
                        break;
                    // For a purged entry whose ID matches the current generation, copies the flag
                    // onto the current object and refreshes the banner and buttons; entries with
                    // DetailsPurged false are skipped, so this path never clears the flag.
                    case UIToUI.GenDetailPurged:
                        Gens gens = aObject as Gens;
                        if (gens != null)
                        {
                            foreach (Gen tmpGen in gens)
                            {
                                if (tmpGen != null)
                                {
                                    if (UIAGenDetailMidLvl.CurrentGen != null)
                                    {
                                        if (tmpGen.ID == UIAGenDetailMidLvl.CurrentGen.ID)
                                        {
                                            if (tmpGen.DetailsPurged)//只有在purge的时候才刷新Current Gen。
                                            {
                                                UIAGenDetailMidLvl.CurrentGen.DetailsPurged = tmpGen.DetailsPurged;
                                                CheckWhetherShowOutdateMessage();
                                                Endisable();
                                            }
                                        }
                                    }
                                }
                            }
                        }

                        break;
                    case UIToUI.BreadcrumbNavigate:
                        BreadcrumbNavigate(aObject as BreadCrumbItem); 
                        break;
                   // Returns directly instead of through rtn; the value is null when the bar has
                   // no current item.
                   case UIToUI.GetCurrentBreadcrumbTag:
                        return CurrentBreadcrumbTag();
                    case UIToUI.EnDisable:
                        Endisable();
                        break;

                }    //..end of command switch
            }     //..end of action is UIToUI
            return rtn;
        }

        /// <summary>
        /// Empties the bar and adds a Summary root whose tag carries the Index source type.
        /// LoadUIForGen then replaces the root with the saved trail if one exists for this
        /// generation.
        /// </summary>
        private void CreateBreadCrumbRootItem()
        {
            ucBreadCrumbBar.ClearData();
            BreadcrumbNavigate(rcUIA.Summary, new BreadcrumbTag(UIAControl.GenDetailSummary, null, BreadCrumbItemSourceType.Index), null, true);   
            LoadUIForGen();
        }

        /// <summary>
        /// Writes the generation into the shared slot and into the set's UIPersist, creating
        /// UIPersist on first use. LoadContent reads it back after a set change has cleared
        /// CurrentGen.
        /// </summary>
        private void RememberGen(Gen newGen)
        {
            UIAGenDetailMidLvl.CurrentGen = newGen;
            if (CurrentSet != null)
            {

                CurrentSet.UIPersist = CurrentSet.UIPersist ?? new UIPersist();
                CurrentSet.UIPersist.GenPageCurrentGen = UIAGenDetailMidLvl.CurrentGen;
            }
        }

        /// <summary>
        /// Returns the same resource text whatever generation is current.
        /// </summary>
        public string GenName
        {
            get { return rcUIA.BestSoFar; }
        }

    
        /// <summary>
        /// Reloads only when the base marks the page as needing a load and a set exists; Clear runs
        /// first so the child pages drop any earlier data.
        /// </summary>
        public override void LoadPageContent()
        {
            if (NeedLoad && (CurrentSet != null))
            {
                Clear();
                LoadContent();
            }
            base.LoadPageContent();
        }

        /// <summary>
        /// With no current generation, picks one in priority order: the one persisted in UIPersist,
        /// then the latest of the set's generations, then the set's best. Restoring a persisted one
        /// also empties the bar, so the root is rebuilt below.
        /// </summary>
        private void LoadContent()
        {
            if (CurrentSet != null)
            {
                if (UIAGenDetailMidLvl.CurrentGen == null)
                {
                    if (CurrentSet.UIPersist != null && CurrentSet.UIPersist.GenPageCurrentGen != null)
                    {
                        RememberGen(CurrentSet.UIPersist.GenPageCurrentGen);
                        ucBreadCrumbBar.ClearData();
                    }
                    else if (CurrentSet.Gens.HasElement())
                    {
                        RememberGen(CurrentSet.Gens.GetLatest());
                    }
                    else if (CurrentSet.Best != null)
                    {
                        RememberGen(CurrentSet.Best);
                    }
                  
                }

                // Asks the process control to load generations when the set has none, its state is
                // an advise stage, and ConcurrentHit reports no CheckLoadingGens work for this
                // set.
                if ((CurrentSet != null) && !CurrentSet.Gens.HasElement() && UIAState.IsAdviseStage(CurrentSet.State) && !ConcurrentHit(CurrentSet.ID, Processing.CheckLoadingGens))
                {
                    BaseExecuteUIToUI(UIToUI.LoadGens, UIAControl.Process);
                }
               
            }

            // An empty bar means nothing has been navigated yet, so the root item is created
            // instead of loading a tab. Otherwise only the selected tab's child loads, and the
            // button panel is hidden on the index and SQL tabs; the script tab has no branch here.
            if (ucBreadCrumbBar.Items.Count == 0)
            {
                vsFlowLayoutPanel1.Visible = true;
                CreateBreadCrumbRootItem();
            }
            else
            {
                if (xtraTabControl1.SelectedTabPage == tabIndex)
                {
                    vsFlowLayoutPanel1.Visible = false;
                    ucUIAGenDetailIndex1.LoadContent();
                }
                else if (xtraTabControl1.SelectedTabPage == tabSQL)
                {
                    vsFlowLayoutPanel1.Visible = false;
                    ucUIAGenDetailSQL1.LoadContent();
                }
                else if (xtraTabControl1.SelectedTabPage == tabSummary)
                {
                    vsFlowLayoutPanel1.Visible = true;
                    ucUIAGenDetailSummaryMidUI1.LoadContent();
                }
                else if (xtraTabControl1.SelectedTabPage == tabReport)
                {
                    vsFlowLayoutPanel1.Visible = true;
                    // The report is set and shown only when a generation exists; with none, the
                    // report page keeps what it showed before.
                    if (UIAGenDetailMidLvl.CurrentGen != null)
                    {
                        ucUIAWorkloadReport1.Set(UIAGenDetailMidLvl.CurrentGen);
                        ucUIAWorkloadReport1.ShowReport();
                    }
                }

            }

            // Runs on every path, so the banner and button states always match the tab that is now
            // selected.
            Endisable();
        }

        private void Clear()
        {
            ucUIAGenDetailIndex1.Clear();
            ucUIAGenDetailSQL1.Clear();
            ucUIAGenDetailSummaryMidUI1.Clear();
            ucUIAWorkloadReport1.Clear();
        }

        /// <summary>
        /// The handler is removed around the assignment so selecting the page does not run
        /// LoadContent, then it is added back once.
        /// </summary>
        private void SilentChangeTab(DevExpress.XtraTab.XtraTabPage page)
        {
            xtraTabControl1.SelectedPageChanged -= xtraTabControl1_SelectedPageChanged;
            xtraTabControl1.SelectedTabPage = page;
            xtraTabControl1.SelectedPageChanged += xtraTabControl1_SelectedPageChanged;
        }

        private void xtraTabControl1_SelectedPageChanged(object sender, DevExpress.XtraTab.TabPageChangedEventArgs e)
        {
            HandleSelectedPageChanged();
        }

        /// <summary>
        /// Shared by user tab changes and breadcrumb navigation; LoadContent already ends with
        /// Endisable, so the second call only repeats the same state update.
        /// </summary>
        private void HandleSelectedPageChanged()
        {
            LoadContent();
            Endisable();
        }
        
        /// <summary>
        /// Tab headers are always hidden, so pages change only through code or the breadcrumb. Copy
        /// and print are shown only on the script tab and index script only on the summary tab.
        /// Index script is enabled only when a generation exists, is not purged and has recommended
        /// indexes.
        /// </summary>
        public override void Endisable()
        {
            CheckWhetherShowOutdateMessage();

            xtraTabControl1.ShowTabHeader = DevExpress.Utils.DefaultBoolean.False;

            btnCopyScript.Visible = (xtraTabControl1.SelectedTabPage == tabScript);
            btnCopyScript.Enabled = true;
            btnPrintScript.Visible = (xtraTabControl1.SelectedTabPage == tabScript);
            btnIndexScript.Visible = (xtraTabControl1.SelectedTabPage == tabSummary);
            btnIndexScript.Enabled = (xtraTabControl1.SelectedTabPage == tabSummary) && (UIAGenDetailMidLvl.CurrentGen != null) &&  !UIAGenDetailMidLvl.CurrentGen.DetailsPurged  && UIAGenDetailMidLvl.CurrentGen.Indexes.HasElement();

            pnlBreadCrumb.Visible = true;
        }

        /// <summary>
        /// Persists the grid layouts of the index, SQL, summary and script pages; LoadLayout and
        /// ResetLayout cover the same four.
        /// </summary>
        public void SaveLayout()
        {
            ucUIAGenDetailIndex1.SaveLayout();
            ucUIAGenDetailSQL1.SaveLayout();
            ucUIAGenDetailSummaryMidUI1.SaveLayout();
            ucUIAGenIndexScriptMidUI1.SaveLayout();
        }

        public void LoadLayout()
        {
            ucUIAGenDetailIndex1.LoadLayout();
            ucUIAGenDetailSQL1.LoadLayout();
            ucUIAGenDetailSummaryMidUI1.LoadLayout();
            ucUIAGenIndexScriptMidUI1.LoadLayout();
        }

        public static void ResetLayout()
        {
            ucUIAGenDetailIndexMidUI.ResetLayout();
            ucUIAGenDetailSQLMidUI.ResetLayout();

            ucUIAGenDetailSummaryMidUI.ResetLayout();
            ucUIAGenIndexScriptMidUI.ResetLayout();
        }

        #region BreadCrumb

        /// <summary>
        /// A tag with a source type other than None gets an empty child collection and its type
        /// name as item type text; a None tag passes null and an empty string. The item's own child
        /// list and drop-down flag are passed on unchanged.
        /// </summary>
        private void BreadcrumbNavigate(BreadCrumbItem bci)
        {
           BreadcrumbTag breadcrumbTag = (BreadcrumbTag)bci.Data;

            // 指定了这个属性，就在breadcrumb item显示下拉箭头（默认没有下拉箭头）。  
            BreadCrumbItemCollection children = null;
            string itemSourceType = string.Empty;
            if (breadcrumbTag.ItemSourceType != BreadCrumbItemSourceType.None)
            {
                children = new BreadCrumbItemCollection();
                itemSourceType = breadcrumbTag.ItemSourceType.ToString();
            }

            ucBreadCrumbBar.AddItemWithChangeParentChildList(bci.Caption, breadcrumbTag, children, itemSourceType, bci.ChildList, bci.AllowShowDorpDown);
 
        }

        /// <summary>
        /// Does nothing while the current generation is purged, so the view stays on the page it
        /// already shows.
        /// </summary>
        private void OnBreadcrumbNavigate(int aIndex)
        {
            if (UIAGenDetailMidLvl.CurrentGen != null && UIAGenDetailMidLvl.CurrentGen.DetailsPurged)
            {
                return;
            }
            object dataObject = ucBreadCrumbBar.Items[aIndex].Data;

            object Tag = null;
            UIAControl uiaControl = UIAControl.None;

            BreadcrumbTag dirTag = (BreadcrumbTag)dataObject;
            uiaControl = dirTag.ContentPage;
            Tag = dirTag.Tag;

            // Each case first hands the child page its focus-restore data and the current
            // generation, and for index and SQL pages the tag object (null if the cast fails). The
            // tab switch comes last so the load it triggers sees the new data.
            switch (uiaControl)
            {
                case UIAControl.GenDetailSummary:

                    ucUIAGenDetailSummaryMidUI1.PrepareRestoreFocusFromBreadcrumb(dirTag);
                    ucUIAGenDetailSummaryMidUI1.Set(UIAGenDetailMidLvl.CurrentGen);
                    BreadcrumbNavigateToChangeTabPage(tabSummary);
                    break;
                case UIAControl.GenDetailIndex:
                    ucUIAGenDetailIndex1.PrepareRestoreFocusFromBreadcrumb(dirTag);
                    ucUIAGenDetailIndex1.Set(UIAGenDetailMidLvl.CurrentGen, Tag as RecommendedIndex);

                    BreadcrumbNavigateToChangeTabPage(tabIndex);
                    break;
                case UIAControl.GenDetailSQL:
                    ucUIAGenDetailSQL1.PrepareRestoreFocusFromBreadcrumb(dirTag);
                    ucUIAGenDetailSQL1.Set(UIAGenDetailMidLvl.CurrentGen, Tag as WorkloadSQL);
                    BreadcrumbNavigateToChangeTabPage(tabSQL);
                    break;
                // Script and report pages have no focus restore; their extra step runs after the
                // tab switch and the LoadContent call it causes.
                case UIAControl.GenDetailIndexScript:
                    ucUIAGenIndexScriptMidUI1.Set(UIAGenDetailMidLvl.CurrentGen);
                    BreadcrumbNavigateToChangeTabPage(tabScript);
                    ucUIAGenIndexScriptMidUI1.LoadSplitLayout();
                    break;
                case UIAControl.WorkloadReport:
                    ucUIAWorkloadReport1.Set(UIAGenDetailMidLvl.CurrentGen);
                    BreadcrumbNavigateToChangeTabPage(tabReport);
                    ucUIAWorkloadReport1.ShowReport();
                    break;
            }
        }

        /// <summary>
        /// Maps a breadcrumb ContentPage to the child control that serves it; any other value
        /// yields null.
        /// </summary>
        private UIAGenDetailMidLvl GetGenDetailUI(UIAControl aUIAControl)
        {
            UIAGenDetailMidLvl control = null;

            switch (aUIAControl)
            {
                case UIAControl.GenDetailSummary:
                    control = ucUIAGenDetailSummaryMidUI1;                   
                    break;
                case UIAControl.GenDetailIndex:
                    control = ucUIAGenDetailIndex1;
                    break;
                case UIAControl.GenDetailSQL:
                    control = ucUIAGenDetailSQL1;
                    break;
                case UIAControl.GenDetailIndexScript:
                    control = ucUIAGenIndexScriptMidUI1;
                    break;
                case UIAControl.WorkloadReport:
                    control = ucUIAWorkloadReport1;
                    break;
            }

            return control;
        }

        /// <summary>
        /// Assigning the page that is already selected raises no change event, so that case calls
        /// the handler directly to still reload the page.
        /// </summary>
        private void BreadcrumbNavigateToChangeTabPage(DevExpress.XtraTab.XtraTabPage aPage)
        {

            if (xtraTabControl1.SelectedTabPage == aPage)
            {
                HandleSelectedPageChanged();

            }
            else
            {
                //触发HandleSelectedPageChanged
                xtraTabControl1.SelectedTabPage = aPage;
            }
        }

        /// <summary>
        /// Null when the bar has no current item; otherwise the item's data must be a
        /// BreadcrumbTag, or the cast throws.
        /// </summary>
        private BreadcrumbTag CurrentBreadcrumbTag()
        {
            if (ucBreadCrumbBar.CurrentItem != null)
            {
                object o = ucBreadCrumbBar.CurrentItem.Data;
                return (BreadcrumbTag)ucBreadCrumbBar.CurrentItem.Data;

            }
            return null;
        }

        #endregion

        private void labelControl1_Click(object sender, System.EventArgs e)
        {
            xtraTabControl1.SelectedTabPage = tabSummary;
        }

        #region 批量索引选择功能
        /// <summary>
        /// Only the summary page supplies a grid here; every other tab yields null.
        /// </summary>
        private DevExpress.XtraGrid.Views.Grid.GridView GetFocusedGrid()
        {
            if (xtraTabControl1.SelectedTabPage == tabSummary)
            {
                return ucUIAGenDetailSummaryMidUI1.GetFocusedGrid();
            }

            return null;
        }

        private void UsageStatistics_OptimizeIndexes_GenerateIndexScript()
        {
            UserStatisticsCollector.Instance.SendFeatureEvent("OptimizeIndexes GenerateIndexScript");
        }

        /// <summary>
        /// Records the feature use, then passes the focused summary grid to
        /// UpdateFocusToCurrentBreadcrumb so the current item keeps that focus. It then navigates
        /// to the script page with a one-item child list pointing at that page, but only if
        /// CheckConnection accepts the set's connection profile.
        /// </summary>
        private void btnIndexScript_Click(object sender, System.EventArgs e)
        {
            UsageStatistics_OptimizeIndexes_GenerateIndexScript();

            UpdateFocusToCurrentBreadcrumb(GetFocusedGrid());

            BreadCrumbItemCollection childList = new BreadCrumbItemCollection();
            childList.Add(new BreadCrumbItem(
                rcUIA.IndexScript,
                new BreadcrumbTag(
                    UIAControl.GenDetailIndexScript,
                    null, BreadCrumbItemSourceType.None),
                null));

            //添加限制，在出现连接窗口没有选中链接点击ok会报错。
            if (CheckConnection(CurrentSet.ConnectionProfile))
            {
                BreadcrumbNavigate(rcUIA.IndexScript,
                    new BreadcrumbTag(UIAControl.GenDetailIndexScript, null, BreadCrumbItemSourceType.None),
                    childList, false);
            }

        }

        private void btnCopyScript_Click(object sender, System.EventArgs e)
        {
            ucUIAGenIndexScriptMidUI1.CopyScript();
        }

        private void  btnPrintScript_Click(object sender, System.EventArgs e)
        {
            ucUIAGenIndexScriptMidUI1.PrintScript();
        }

        #endregion

        #region BreadCrumb
        /// <summary>
        /// An index of -1 means no item is selected and is ignored; any other index navigates to
        /// that item's page.
        /// </summary>
        private void ucBreadCrumbBar_SelectionChanged(object sender, SelectionChangedArgs e)
        {
            if (e.Index != -1)
            {
                OnBreadcrumbNavigate(e.Index);
            }
        }

        /// <summary>
        /// Back and forward enabled states follow whether the bar's history can move in each
        /// direction.
        /// </summary>
        private void ucBreadCrumbBar_HistoryActionChanged(object sender, System.EventArgs e)
        {
            if (ucBreadCrumbBar.CanGoToPreviousHistoryAction)
            {
                btnBack.Enabled = true;
            }
            else
            {
                btnBack.Enabled = false;
            }
            if (ucBreadCrumbBar.CanGoToNextHistoryAction)
            {
                btnForwrad.Enabled = true;
            }
            else
            {
                btnForwrad.Enabled = false;
            }
        }

        /// <summary>
        /// Fills the drop-down list for breadcrumb item e.Index and always marks the request
        /// handled.
        /// </summary>
        private void ucBreadCrumbBar_RequestChildList(object sender, RequestChildListArgs e)
        {
            BreadCrumbItem item = ucBreadCrumbBar.Items[e.Index];
            BreadcrumbTag tag = (BreadcrumbTag)item.Data;
            // For the last item while it is current, the child page's own main list supplies the
            // choices.
            if (item == ucBreadCrumbBar.CurrentItem && item == ucBreadCrumbBar.Items.LastItem)
            {
                // Current Item
                UIAGenDetailMidLvl genDetailUI = GetGenDetailUI(tag.ContentPage);
                e.Handled = true;
                e.ChildList = genDetailUI.GetMainListForBreadCrumb();
            }
            else
            {
                e.Handled = true;
                e.ChildList = null;

                // For earlier items, ID copies of the set and generation are built, with that
                // generation as the set's only member. Load commands fetch siblings through these
                // copies without touching the displayed objects, and the item's type text chooses
                // SQL, index or other-index siblings.
                Set currentSet = CurrentSet.IDCopy();
                Gen currentGen = UIAGenDetailMidLvl.CurrentGen.IDCopy();
                currentSet.Gens = new Gens();
                currentSet.Gens.Add(currentGen);
                object Tag = tag.Tag;

                switch (tag.ContentPage)
                {
                    case UIAControl.GenDetailSummary:
                        if (item.ItemTypeText == BreadCrumbItemSourceType.SQL.ToString())
                        {
                            WorkloadSQLs workloadSQLs = (WorkloadSQLs)BaseExecuteUIToUI(
                                UIToUI.LoadGenSQLList, UIAControl.GenDetailSummary, currentSet);

                            e.ChildList = ToSiblings(workloadSQLs);
                        }
                        else if (item.ItemTypeText == BreadCrumbItemSourceType.Index.ToString())
                        {
                            RecommendedIndexes indexes = (RecommendedIndexes)BaseExecuteUIToUI(
                                UIToUI.LoadGenIndexList, UIAControl.GenDetailSummary, currentSet);

                            e.ChildList = ToSiblings(indexes);
                        }
                        break;
                    case UIAControl.GenDetailIndex:
                        // The load command receives a generation holding only this index. Its
                        // result supplies either its SQLs or its TableIndexes, chosen by the
                        // item's type text.
                        RecommendedIndex currentIndex = ((RecommendedIndex)Tag).IDCopy();
                        currentGen.Indexes = new RecommendedIndexes();
                        currentGen.Indexes.Add(currentIndex);
                        currentGen = (Gen)BaseExecuteUIToUI(
                            UIToUI.LoadGenIndexDetail, UIAControl.GenDetailSummary, currentSet);

                        if (item.ItemTypeText == BreadCrumbItemSourceType.SQL.ToString())
                        {
                            e.ChildList = ToSiblings(currentGen.SQLs);
                        }
                        else if (item.ItemTypeText == BreadCrumbItemSourceType.OtherRecommandedIndex.ToString())
                        {
                            e.ChildList = ToSiblings(currentGen.TableIndexes);
                        }
                        break;
                    case UIAControl.GenDetailSQL:
                        WorkloadSQL currentSQL = ((WorkloadSQL)Tag).IDCopy();
                        currentGen.SQLs = new WorkloadSQLs();
                        currentGen.SQLs.Add(currentSQL);
                        currentGen = (Gen)BaseExecuteUIToUI(
                             UIToUI.LoadGenSQLDetail, UIAControl.GenDetailSummary, currentSet);

                        // A null result from the SQL detail load leaves the child list null.
                        if (currentGen != null)
                        {
                            e.ChildList = ToSiblings(currentGen.Indexes);
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// After an item is added, the item before it takes over its type text. Example: adding an
        /// Index-typed item at position 2 sets item 1's text to "Index".
        /// </summary>
        private void ucBreadCrumbBar_ItemAdded(object sender, ItemAddedArgs e)
        {
            BreadCrumbItem item = ucBreadCrumbBar.Items[e.Index];

            switch (e.Action)
            {
                case AddItemAction.BeforeHistoryAction:
                    if (ucBreadCrumbBar.Items.Count > 1)
                    {
                        ucBreadCrumbBar.Items[e.Index - 1].ItemTypeText = item.ItemTypeText;
                    }
                    break;
                // For the end of a history action, an item whose tag has a source type first gets
                // an empty child list bound to its button and its type name, before that text is
                // copied back.
                case AddItemAction.EndOfHistoryAction:
                    BreadcrumbTag breadcrumbTag = (BreadcrumbTag)item.Data;
                    if (breadcrumbTag.ItemSourceType != BreadCrumbItemSourceType.None)
                    {
                        item.ChildList = new BreadCrumbItemCollection();
                        item.OwnerButton.SetDataSource(item.ChildList);
                        item.ItemTypeText = breadcrumbTag.ItemSourceType.ToString();
                    }
                    if (ucBreadCrumbBar.Items.Count > 1)
                    {
                        ucBreadCrumbBar.Items[e.Index - 1].ItemTypeText = item.ItemTypeText;
                    }
                    break;
            }
        }

        private void btnBack_Click(object sender, System.EventArgs e)
        {
            ClickBack();
        }

        private void btnForwrad_Click(object sender, System.EventArgs e)
        {
            ClickForward();
        }

        private void ClickBack()
        {
            ucBreadCrumbBar.GoToPreviousHistoryAction();
        }

        private void ClickForward()
        {
            ucBreadCrumbBar.GoToNextHistoryAction();
        }
        #endregion

        #region UI状态保存于加载

        private string GetKeyByUIMember(UIMember aMomber)
        {
             return GetKeyByUIMember(aMomber, CurrentSet.ID);
        }

        /// <summary>
        /// The key depends only on the set ID and member, not on the generation. LoadUIForGen tells
        /// generations apart by comparing the stored CurrentGenID value.
        /// </summary>
        private string GetKeyByUIMember(UIMember aMomber, string aTuningSetID)
        {
            string gendID = string.Empty;

            return  ComposeUIKey(aTuningSetID, aMomber);
        }

        #region 在当前set生成新的gen时，store当前gen的UI信息
        /// <summary>
        /// 在当前set生成新的gen时，
        /// store当前gen的UI信息
        /// </summary>
        public void SaveUIForGen()
        {
            // Saves the generation ID, the breadcrumb items and the bar's current index under
            // set-scoped keys, then empties the bar; nothing is stored when no generation is
            // current.
            if (UIAGenDetailMidLvl.CurrentGen != null)
            {
                UIStore.Merge(GetKeyByUIMember(UIMember.CurrentGenID), UIMember.CurrentItemIndex.ToString(), UIAGenDetailMidLvl.CurrentGen.ID);
                UIStore.Merge(GetKeyByUIMember(UIMember.BreadCrumbItems), UIMember.BreadCrumbItems.ToString(), ucBreadCrumbBar.Items.Clone());


                UIStore.Merge(GetKeyByUIMember(UIMember.CurrentItemIndex), ucBreadCrumbBar, UIMember.CurrentItemIndex.ToString());

                 ucBreadCrumbBar.ClearData();

            }
        }

        #endregion

        #region Get Of set时，如果是以前的generation，load以前保存的UI状态
        /// <summary>
        /// Get Of set时，如果是以前的generation，load以前保存的UI状态
        /// </summary>
        public void LoadUIForGen()
        {
            // Restores only when the stored generation ID equals the current one. The bar is
            // cleared and refilled between BeginChangingCurrentItem and EndChangingCurrentItem,
            // and the finally block makes the end call run even if restoring throws. A missing or
            // different ID removes all three stored entries for the set.
            if (UIAGenDetailMidLvl.CurrentGen != null)
            {

                object obj = UIStore.GetValue(GetKeyByUIMember(UIMember.CurrentGenID));
        
                if (obj != null && UIAGenDetailMidLvl.CurrentGen.ID == obj.ToString())
                {
                    if(UIStore.Exist(GetKeyByUIMember(UIMember.BreadCrumbItems)))
                    {
                        ucBreadCrumbBar.ClearData();

                        ucBreadCrumbBar.BeginChangingCurrentItem();
                        try
                        {
                            object breadCrumbItems = UIStore.GetValue(GetKeyByUIMember(UIMember.BreadCrumbItems));
                           
                            ucBreadCrumbBar.AddRangeItems((BreadCrumbItemCollection)breadCrumbItems);


                            UIStore.GetValue(GetKeyByUIMember(UIMember.CurrentItemIndex), ucBreadCrumbBar);

                        }
                        finally
                        {
                            ucBreadCrumbBar.EndChangingCurrentItem();
                        }
                    }

                }
                else
                {
                    //generation发生变化
                    RemoveUI(CurrentSet.ID);
                }
            }
        }

               

        /// <summary>
        /// current gen改变时去掉所有已varsion为key store的UI信息
        /// </summary>
        public void RemoveUI(string aTuningSetID)
        {
            // Removes all three entries for the given set ID, whichever generation they were saved
            // for.
            UIStore.Remove(GetKeyByUIMember(UIMember.BreadCrumbItems, aTuningSetID));
            UIStore.Remove(GetKeyByUIMember(UIMember.CurrentItemIndex, aTuningSetID));
            UIStore.Remove(GetKeyByUIMember(UIMember.CurrentGenID, aTuningSetID));

        }
        #endregion

        #endregion

        protected override void CurrentSetChanged(CurrentSetChangeEventArgs aChangeInfo)
        {
        }

        /// <summary>
        /// Saves breadcrumb state under the current set's keys, then clears the shared generation
        /// so the next LoadContent picks one again from the persisted, latest or best generation.
        /// </summary>
        private void ucUIAGenDetailMidUI_OnSetChanging(object sender, CurrentSetChangeEventArgs e)
        {
            if (CurrentSet != null)
            {
                SaveUIForGen();
                UIAGenDetailMidLvl.CurrentGen = null;
            }
        }

        /// <summary>
        /// Shown only when both current and latest generations are known. A purged current
        /// generation takes priority; otherwise the banner shows when the current search duration
        /// is shorter than the latest's. Example: 30 against 60 shows the not-up-to-date message,
        /// 60 against 60 hides it. Each message receives the current result time, the "here" link
        /// and the latest result time, in that order.
        /// </summary>
        private void CheckWhetherShowOutdateMessage()
        {
            if (UIAGenDetailMidLvl.CurrentGen != null
                && FLatestGen != null )
            {
                if (UIAGenDetailMidLvl.CurrentGen.DetailsPurged)
                {
                    pnlYellow.Visible = true;
                    txtOutdateMessage.RtfFormatWithLink(
                        RTF.WrapInHeaderBlackBlue(
                            rcUIA.TheDisplayedResultGeneratedAt0HasBeenPurgedClick1ToViewTheLatestResultGeneratedAt2,
                            0, 2),
                        UIAGenDetailMidLvl.CurrentGen.ResultTime.ToString(),
                        new RichEditLink(rcUIA.Here, C_LinkID_ViewLatestGen),
                        FLatestGen.ResultTime.ToString());
                }
                else if (UIAGenDetailMidLvl.CurrentGen.SearchDuration < FLatestGen.SearchDuration)
                {
                    pnlYellow.Visible = true;
                    txtOutdateMessage.RtfFormatWithLink(
                        RTF.WrapInHeaderBlackBlue(
                            rcUIA.TheDisplayedResultGeneratedAt0IsNotTheMostUpToDateClick1ToViewTheLatestResultGeneratedAt2,
                            0, 2),
                        UIAGenDetailMidLvl.CurrentGen.ResultTime.ToString(),
                        new RichEditLink(rcUIA.Here, C_LinkID_ViewLatestGen),
                        FLatestGen.ResultTime.ToString());
                }
                else
                {
                    pnlYellow.Visible = false;
                }
            }
            else
            {
                pnlYellow.Visible = false;
            }
        }

        private void txtOutdateMessage_LinkClicked(object sender, LinkClickedEventArgs e)
        {
            // The cast expects the rich edit to raise QLinkClickedEventArgs. The command runs only
            // for the banner link, only with a set, and only when ConcurrentNoHit_ShowError lets
            // it through.
            if (((QLinkClickedEventArgs)e).LinkID == C_LinkID_ViewLatestGen && CurrentSet != null && ConcurrentNoHit_ShowError(CurrentSet.ID, Processing.CheckLoadingGens))
            {
                BaseExecuteUIToUI(UIToUI.ViewGenDetailsFromGenDetail, UIAControl.Process);
            }
        }
        #region 历史链接前进后退按钮快捷键。
        /// <summary>
        /// 在历史链接down事件按空格时调用。
        /// </summary>
        private void btnBack_KeyDown(object sender, KeyEventArgs e)
        {
            // Space on the focused back picture button does the same as a click; other keys are
            // ignored.
            if (e.KeyData == Keys.Space)
            {
                ClickBack();
            }
        }
        /// <summary>
        /// 在历史链接down事件按空格时调用。
        /// </summary>
        private void btnForwrad_KeyDown(object sender, KeyEventArgs e)
        {
            // Space on the focused forward picture button does the same as a click.
            if (e.KeyData == Keys.Space)
            {
                ClickForward();
            }
        }
        /// <summary>
        /// 在结果页面3个链接的txtinfo上添加down事件，处理tab 事件
        /// </summary>
        private void txtOutdateMessage_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Tab)
            {
                // Tab moves focus forward to the next tab-stop control, searching nested controls
                // and wrapping around, instead of staying in the read-only text.
                this.txtOutdateMessage.SelectNextControl(this.txtOutdateMessage, true, true, true, true);
            }
        }
        #endregion
    }
}
