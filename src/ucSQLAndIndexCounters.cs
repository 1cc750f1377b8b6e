/*
 * Shows counts of used SQL, improved SQL and index recommendations as label text, and while the
 * mouse moves over some of those labels it opens one shared popup with a breakdown of improved SQL
 * by statement type or of index recommendations by kind. Display keeps the Gen so the mouse
 * handlers can read its Counters later. Clear and NotAvailable reset the labels to the
 * not-available text. Each mouse-move handler picks which of two panels the popup shows, and
 * leaving a wired label or the control closes it.
 */
using Quest.Tuning.Common;
using DevExpress.XtraEditors;
using Quest.Tuning.SQLWorkload;
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Quest.Tuning.Oracle.UIA
{
    public partial class ucSQLAndIndexCounters : BaseXtraUserControl
    {
        /// <summary>
        /// Set by Display and cleared by Clear; the mouse handlers only open the popup while it is
        /// non-null.
        /// </summary>
        Gen gen;
        public ucSQLAndIndexCounters()
        {
            InitializeComponent();
        }
        public void Display(SQLCounters aSQLCounters, Gen aGen)
        {
            gen = aGen;
            // Both the Gen and its Counters are needed; if either is missing, both labels get the
            // not-available text.
            if (gen != null && gen.Counters != null)
            {
                lblNumImprovedSQL.Text = DisplayFormat.ToDisplay(gen.Counters.ImprovedSQL);
                lblNumIndex.Text = DisplayFormat.ToDisplay(gen.Counters.Index);
            }
            else lblNumImprovedSQL.Text = lblNumIndex.Text = rcUIA.NotAvailable;
            // The used-SQL count always comes from aSQLCounters, not from gen.Counters.
            Display(aSQLCounters);
        }
        public void Display(SQLCounters aSQLCounters)
        {
            if (aSQLCounters != null)
                lblNumValidSQL.Text = DisplayFormat.ToDisplay(aSQLCounters.UsedSQL);
            else lblNumValidSQL.Text = rcUIA.NotAvailable;
        }
        public void Clear()
        {
            // With gen null, later mouse moves close the popup instead of showing old counts.
            gen = null;
            NotAvailable();
        }
        public void NotAvailable()
        {
            lblNumValidSQL.Text = lblNumImprovedSQL.Text = lblNumIndex.Text = rcUIA.NotAvailable;
        }

        /// <summary>
        /// Converts the screen mouse position to pnlForToolTip client coordinates and shifts it 6
        /// pixels right and down, so a pointer at client point (100, 40) gives (106, 46).
        /// </summary>
        private Point GetPoint()
        {
            Point point = pnlForToolTip.PointToClient(Control.MousePosition);
            int x = 6;
            int y = 6;
            point.Offset(x, y);
            return point;
        }
        /// <summary>
        /// The label whose popup is open, or null after HideToolTip; it lets repeated moves over
        /// one label refresh the text without reopening the popup.
        /// </summary>
        object ObjectWhoseToolTipIsBeingShown;

        #region improvedSQL tool tip
        private void SQLCounters_MouseMove_SQL(object sender, MouseEventArgs e)
        {
            if (gen != null)
            {
                if (gen.Counters != null)
                {
                    // Fills placeholders 0 and 1 of the resource text with the improved and used
                    // SQL counts.
                    rchSQL.Rtf = DevExpressRichTextEdit.RtfFormat(
                        RTF.WrapInHeaderBlackBlue(rcUIA._0SQLImprovedOutOf1Affected, new int[] { 0, 1 }),
                        gen.Counters.ImprovedSQL, gen.Counters.UsedSQL);
                    lblImprovedSelect.Text = DisplayFormat.ToDisplay(gen.Counters.GetImprovedSQL(Oracle.Common.TSQLStatementType.Select));
                    lblImprovedInsert.Text = DisplayFormat.ToDisplay(gen.Counters.GetImprovedSQL(Oracle.Common.TSQLStatementType.Insert));
                    lblImprovedUpdate.Text = DisplayFormat.ToDisplay(gen.Counters.GetImprovedSQL(Oracle.Common.TSQLStatementType.Update));
                    lblImprovedDelete.Text = DisplayFormat.ToDisplay(gen.Counters.GetImprovedSQL(Oracle.Common.TSQLStatementType.Delete));
                    lblImprovedMerge.Text = DisplayFormat.ToDisplay(gen.Counters.GetImprovedSQL(Oracle.Common.TSQLStatementType.Merge));
                }
                // The popup is reopened only when the pointer reaches a different label, so moving
                // from an index label swaps the panels first.
                if (!sender.Equals(ObjectWhoseToolTipIsBeingShown))
                {
                    pnlImprovedSQLHints.Visible = true;
                    pnlIndexRecommedHints.Visible = false;

                    // HideToolTip sets the tracked label to null, so sender must be stored after
                    // this call.
                    HideToolTip();
                    ObjectWhoseToolTipIsBeingShown = sender;
                    popupContainerImproveSQLHints.Show(GetPoint());
                }
            }
            else HideToolTip();
        }
        #endregion

        #region IndexCounts tool tip
        private void SQLCounters_MouseMove_Index(object sender, MouseEventArgs e)
        {
            if (gen != null)
            {
                if (gen.Counters != null)
                {
                    lblIndexRecommendCount.Text = DisplayFormat.ToDisplay(gen.Counters.Index);
                    lblBtreeIndexCount.Text = DisplayFormat.ToDisplay(gen.Counters.IndexSingleBTree);
                    lblCompositeBtreeIndexCount.Text = DisplayFormat.ToDisplay(gen.Counters.IndexCompositeBTree);
                    lblBitmapIndexCount.Text = DisplayFormat.ToDisplay(gen.Counters.IndexSingleBitmap);
                    lblCompositeBitmapIndexCount.Text = DisplayFormat.ToDisplay(gen.Counters.IndexCompositeBitmap);

                }

                // Same switch as the SQL handler, but it shows the index panel and hides the SQL
                // one.
                if (!sender.Equals(ObjectWhoseToolTipIsBeingShown))
                {
                    pnlImprovedSQLHints.Visible = false;
                    pnlIndexRecommedHints.Visible = true;
                    
                    HideToolTip();
                    ObjectWhoseToolTipIsBeingShown = sender;
                    popupContainerImproveSQLHints.Show(GetPoint());
                }
            }
            else HideToolTip();
        }
        #endregion

        private void SQLCounters_MouseLeave(object sender, EventArgs e)
        {
            HideToolTip();
        }
        private void HideToolTip()
        {
            ObjectWhoseToolTipIsBeingShown = null;
            popupContainerImproveSQLHints.ClosePopupByOwnerEdit();
        }
    }
}
