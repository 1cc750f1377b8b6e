/*
 * Shared base for the Gen detail pages. It keeps one static current Gen, plus the index and SQL
 * chosen under it, for every page instance. It reads and drives breadcrumb navigation through
 * BaseExecuteUIToUI calls aimed at UIAControl.GenDetail. A page records the grid and row that had
 * focus on the current breadcrumb; PrepareRestoreFocusFromBreadcrumb later stores a tag so
 * RestoreFocusFromBreadcrumb can put that row back when the same grid is shown again. A nesting
 * counter marks main-list loading, and EnsureIndexes fills a Gen's indexes on demand through a
 * request built by GenRequest.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;
using Quest.Tuning.Oracle.SQLWorkload;
using Quest.Tuning.Common;
using Quest.Tuning.Preferences;

namespace Quest.Tuning.Oracle.UIA
{
    public class UIAGenDetailMidLvl : UIAPageMidLvl
    {
        /// <summary>
        /// Static, so every instance of every subclass sees the same current Gen.
        /// </summary>
        private static Gen FCurrentGen;

        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        protected static Gen CurrentGen
        {
            get { return FCurrentGen; }
            set
            {
                // Switching to a Gen that compares unequal drops the index and SQL picked under
                // the old one. Assigning an equal value keeps them.
                if(FCurrentGen != value)
                {
                    CurrentIndex = null;
                    CurrentSQL = null;
                }

                FCurrentGen = value;
            }
        }

        /// <summary>
        /// Static like the current Gen and cleared by its setter whenever the Gen changes.
        /// </summary>
        protected static RecommendedIndex CurrentIndex;
        protected static WorkloadSQL CurrentSQL;

        /// <summary>
        /// Set only by PrepareRestoreFocusFromBreadcrumb and consumed once by
        /// RestoreFocusFromBreadcrumb.
        /// </summary>
        protected BreadcrumbTag RestoreFocusBreadcrumbTag;

        protected BreadcrumbTag GetCurrentBreadcrumbTag()
        {
            return BaseExecuteUIToUI(UIToUI.GetCurrentBreadcrumbTag, UIAControl.GenDetail, null) as BreadcrumbTag;
        }

        protected void UpdateFocusToCurrentBreadcrumb(GridView gv)
        {
            // Stores the grid and its focused row handle in the current breadcrumb's tag. Nothing
            // is stored when there is no tag or no grid.
            BreadcrumbTag tag = GetCurrentBreadcrumbTag();
            if(tag != null && gv != null)
            {
                tag.FocusGridView = gv;
                if(tag.FocusGridView != null)
                {
                    tag.FocusRowHandle = tag.FocusGridView.FocusedRowHandle;
                }
            }
        }

        protected void BreadcrumbNavigate(string caption, BreadcrumbTag btag, BreadCrumbItemCollection siblings, bool aAllowShowDorpDown = false)
        {
            // Navigation is skipped entirely when no Gen is current or the current Gen's details
            // have been purged.
            if(CurrentGen != null && !CurrentGen.DetailsPurged)
            {
                BaseExecuteUIToUI(UIToUI.BreadcrumbNavigate, UIAControl.GenDetail
                            , new BreadCrumbItem(caption, btag, siblings, aAllowShowDorpDown));
            }
        }

        protected BreadCrumbItemCollection ToSiblings(IEnumerable<RecommendedIndex> indexes)
        {
            // Makes one breadcrumb per index, captioned with its name and tagged to open
            // GenDetailIndex. A null sequence gives an empty collection.
            BreadCrumbItemCollection siblings = new BreadCrumbItemCollection();

            if(indexes != null)
            {
                foreach(RecommendedIndex ri in indexes)
                {
                    siblings.Add(new BreadCrumbItem(ri.Name, new BreadcrumbTag(UIAControl.GenDetailIndex, ri,
                        BreadCrumbItemSourceType.Index)));
                }
            }

            return siblings;
        }

        protected BreadCrumbItemCollection ToSiblings(IEnumerable<WorkloadSQL> sqls)
        {
            // Same as the index overload, but captioned with CollectedSQLName and tagged to open
            // GenDetailSQL.
            BreadCrumbItemCollection siblings = new BreadCrumbItemCollection();

            if(sqls != null)
            {
                foreach(WorkloadSQL sql in sqls)
                {
                    siblings.Add(new BreadCrumbItem(sql.CollectedSQLName, new BreadcrumbTag(UIAControl.GenDetailSQL, sql,
                        BreadCrumbItemSourceType.SQL)));
                }
            }

            return siblings;
        }

        protected void DecideCursor( Control c, bool showHand)
        {
            if(showHand)
            {
                c.Cursor = System.Windows.Forms.Cursors.Hand;
            }
            else
            {
                c.Cursor = System.Windows.Forms.Cursors.Default;
            }
        }

        public void PrepareRestoreFocusFromBreadcrumb(BreadcrumbTag tag)
        {
            // Only a tag that reports it has focus to restore replaces the pending one; any other
            // tag leaves an earlier pending tag in place.
            if(tag != null && tag.HasToRestoreFocus())
            {
                RestoreFocusBreadcrumbTag = tag;
            }
        }

        protected void RestoreFocusFromBreadcrumb(GridView gv)
        {
            // Restores only for the grid recorded in the tag. It then clears the tag so the
            // restore happens once; a different grid leaves it pending.
            if(RestoreFocusBreadcrumbTag != null && RestoreFocusBreadcrumbTag.FocusGridView == gv)
            {
                gv.FocusedRowHandle = RestoreFocusBreadcrumbTag.FocusRowHandle;
                RestoreFocusBreadcrumbTag = null;
            }
        }

        protected bool IsCurrentGen(Gen aGen)
        {
            bool result = false;

            // Compares by ID, so separate copies of one Gen (for example from IDCopy) still count
            // as current. Returns false if either side is null.
            if(CurrentGen != null && aGen != null && CurrentGen.ID == aGen.ID)
            {
                result = true;
            }

            return result;
        }

        /// <summary>
        /// A result shown before its summary has loaded its indexes (a workload reopened on its index script or on an
        /// index page) has them loaded from the engine.
        /// </summary>
        protected void EnsureIndexes(Gen aGen)
        {
            // A non-null collection, even an empty one, counts as loaded, and nothing is done
            // without a current set.
            if(aGen.Indexes != null || CurrentSet == null)
                return;
            // The empty collection is assigned before the load, so a null or empty controller
            // result still leaves it non-null and the load is not retried.
            aGen.Indexes = new RecommendedIndexes();
            foreach(Set lPart in ExecuteInController(UIACommand.LoadGenSummary, GenRequest(aGen)) as List<Set> ?? new List<Set>())
                if(TCommon.HasElement(lPart.Gens) && lPart.Gens[0].Indexes != null)
                    aGen.Indexes.AddRange(lPart.Gens[0].Indexes);
        }

        /// <summary>
        /// The current set by ID, holding only aGen by ID (with its user data when given).
        /// </summary>
        protected Set GenRequest(Gen aGen)
        {
            // The request carries ID copies only, plus the original Gen's ScriptUserData, and
            // always holds exactly one Gen.
            Set lSet = CurrentSet.IDCopy();
            Gen lGen = aGen.IDCopy();
            lGen.ScriptUserData = aGen.ScriptUserData;
            lSet.Gens = new Gens();
            lSet.Gens.Add(lGen);
            return lSet;
        }

        /// <summary>
        /// Nesting depth of main-list loads. Nonzero means a load is in progress.
        /// </summary>
        private int FIsLoadingMainList = 0;

        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public bool IsLoadingMainList
        {
            get
            {
                bool result = false;

                if(FIsLoadingMainList != 0)
                {
                    result = true;
                }

                return result;
            }

        }

        public void BeginLoadingMainList()
        {
            // Each call must be paired with EndLoadingMainList so the counter returns to zero.
            FIsLoadingMainList++;
        }

        public void EndLoadingMainList()
        {
            // The decrement happens first, so an unpaired call leaves the counter negative and
            // then throws.
            FIsLoadingMainList--;

            if(FIsLoadingMainList != 0 && FIsLoadingMainList < 0)
            {
                throw new Exception("Call this function before calling BeginLoadingMainList.");
            }
        }

        public virtual BreadCrumbItemCollection GetMainListForBreadCrumb()
        {
            // Subclasses must override this; the base version always throws.
            throw new Exception("UIAGenDetailMidLvl.GetMainListForBreadCrumb function need implement by child class.");
        }

        protected static void ShowHideColumnFor12c(Set set, GridColumn gc, bool customFrom, int visibleIndex)
        {
            if(gc != null)
            {
                bool oldV = gc.Visible;
                // Example: if the set reports Is12cHideTimeGoal, newV is false and the column is
                // hidden. It stays in the customization form only when customFrom is true.
                bool newV = !set.Is12cHideTimeGoal();

                gc.Visible = newV;
                gc.OptionsColumn.ShowInCustomizationForm = newV | customFrom;
                // The visible index is set only on a hidden-to-visible change, so a column that
                // was already visible keeps its current position.
                if(oldV == false && gc.Visible == true)
                {
                    gc.VisibleIndex = visibleIndex;
                }
            }
        }
    }
}
