/*
 * Fills parts of an index-optimisation report while it prints: rows of other statistics, the
 * recommended indexes of each impacted SQL, execution plans and a summary bar chart of percent
 * change per goal. UpdateSummary(Gen) stores a generation's total statistics and goal. The private
 * UpdateSummary then clears the chart and fills up to four series through Assign. Assign tracks
 * the largest gain and the largest drop, and these size the Y axis. Many print handlers switch
 * resource cultures to the report culture before writing text and back to the system UI culture
 * after it, so that text outside the report keeps the system language.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraReports.UI;
using System.Globalization;
using DevExpress.XtraPrinting;
using DevExpress.XtraCharts;
using System.Threading;
using Quest.Tuning.Common;
using Quest.Tuning.Common.DevExpressCtrls;
using Quest.Tuning.Oracle.Common;
using Quest.Tuning.SQLWorkload;
using Quest.Tuning.Oracle.SQLWorkload;
using Quest.Tuning.Common.Business.CollectUserStatistics;

namespace Quest.Tuning.Oracle.UIA
{
    public partial class rptOptimzeIndexesReport : OraReport
    {
        /// <summary>
        /// Expects the current row to be a KeyValueString. The two resource sets use the report
        /// culture only while the cells are filled and are reset to the system culture at the end.
        /// </summary>
        private void dtlOtherStatDetail_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
            CultureInfo culture = ReportCurrentUICulture;
            rcSQLWorkload.Culture = culture;
            rsOracleCommon.Culture = culture;
            KeyValueString oOtherStat = dtlOtherStat.GetCurrentRow() as KeyValueString;
            celStatColumnName.Text = oOtherStat.Key;
            string value = oOtherStat.Value.ToString();
            // The value string is passed by ref, so HandleExtraColumnDisplayText may replace it
            // with display text chosen by the collect source and the attribute name.
            TWorkloadGridCommon.HandleExtraColumnDisplayText(CurrentSet.CollectCriteria.Source, oOtherStat.AttributeName, ref value);
            celStatValue.Text = value;
            culture = SystemCurrentUICulture;
            rcSQLWorkload.Culture = culture;
            rsOracleCommon.Culture = culture;
        }

        /// <summary>
        /// Renders one plan either as text in textPlan or as stacked images in aPanel, then places
        /// aPlanNotes at aPanel's bottom edge. isOldestDBMSXPlan is set for every DBMS_XPLAN mode,
        /// and that hides the notes in those modes.
        /// </summary>
        private void UpdateSQLDetailsPlans(XRPanel aPanel, XRLabel textPlan, XRLabel aPlanNotes, string aPlanXML, string aDBMSXPlanXML)
        {
            bool isOldestDBMSXPlan = false;

            switch (ImgMode)
            {
                case TPlanImageMode.Text:
                    textPlan.Visible = true;
                    //For PSE, we had to save as DBMS_XPLAN format. 
                    //However, during T SQL info page, we may let user to change the PSE plan, or to create new plan by hand.
                    //In this case the plan xml is not available any longer. Regenerate DBMS_XPLAN format.
                    textPlan.Text = PlanImageArrayHelper.GetTextPlan(aPlanXML, textPlan.Font, 6, TParaComm.Instance.LanguageName);
                    break;
                case TPlanImageMode.DBMSXPlanBasic:
                case TPlanImageMode.DBMSXPlanTypical:
                case TPlanImageMode.DBMSXPlanSerial:
                case TPlanImageMode.DBMSXPlanAll:
                case TPlanImageMode.DBMSXPlanAdvanced:
                case TPlanImageMode.DBMSXPlanAllStats:
                    textPlan.Visible = true;
                    // No saved DBMS_XPLAN text but a non-empty plan XML gives a "not available"
                    // message instead of text built from the XML.
                    if (string.IsNullOrEmpty(aDBMSXPlanXML) && !string.IsNullOrEmpty(aPlanXML) && (!PlanImageArrayHelper.IsEmptyPlanXml(aPlanXML)))
                    {
                        //It could be imported.
                        textPlan.Text = rcCommon_TempForReport.DBMSXPlanNotAvailable;
                    }
                    else
                    {
                        // Takes the font family of the SQL text label and keeps the plan label's
                        // current size.
                        textPlan.Font = new Font(lblImpactedSQLDetails_SQLTextContent.Font.Name, textPlan.Font.Size);
                        textPlan.Text = PlanImageArrayHelper.GetDBMSXPlanText(ImgMode, aDBMSXPlanXML, textPlan.Font, TParaComm.Instance.LanguageName);
                    }
                    isOldestDBMSXPlan = true;
                    break;
                default:
                    {
                        // Image modes start by zeroing both panel heights, so an empty plan XML
                        // leaves a zero-height panel. The early return below also skips the notes
                        // code at the end, so aPlanNotes keeps whatever it showed before.
                        textPlan.Visible = false;
                        XRPanel childPanel = new XRPanel();
                        Image[] imageArray = null;
                        childPanel.HeightF = 0;
                        aPanel.HeightF = 0;

                        if (String.IsNullOrEmpty(aPlanXML))
                            return;

                        // Hides and flattens every control already in aPanel, because each call
                        // adds a new child panel rather than reusing an earlier one.
                        foreach (XRControl aControl in aPanel.Controls)
                        {
                            aControl.Height = 0;
                            aControl.Visible = false;
                        }

                        TSQL sql = new TSQL();

                        if (!String.IsNullOrEmpty(aPlanXML))
                        {
                            sql.PlanXML = aPlanXML;
                            // The images are cut to the panel's width, and tooltip rendering is
                            // requested only when ImgMode is Tooltip.
                            imageArray = PlanImageArrayHelper.GetPlanImageArray(Convert.ToInt32(aPanel.WidthF), aPlanXML, ImgMode == TPlanImageMode.Tooltip, TParaComm.Instance.LanguageName);
                            for (int k = 0; k < imageArray.Length; k++)
                            {
                                XRPictureBox pictureBox = null;
                                pictureBox = new XRPictureBox();
                                childPanel.Controls.Add(pictureBox);
                                pictureBox.Image = imageArray[k];
                                pictureBox.Sizing = ImageSizeMode.AutoSize;
                                // Stacks each picture under the previous one. With images 100 and
                                // 80 high, the tops are 0 and 100, the height becomes 180, and the
                                // padding below makes it 200.
                                pictureBox.Top = childPanel.Height;
                                pictureBox.Left = 0;
                                childPanel.Height = childPanel.Height + pictureBox.Height;
                                pictureBox.Visible = true;
                            }
                        }

                        // Adds 20 units below the last image before aPanel takes the child panel's
                        // height.
                        childPanel.Height = childPanel.Height + 20;
                        aPanel.Controls.Add(childPanel);
                        childPanel.Location = new Point(0, 0);
                        childPanel.Width = panOrgPlan.Width;
                        childPanel.BringToFront();
                        aPanel.Height = childPanel.Height;
                    }
                    break;
            }

            string notes = PlanImageArrayHelper.GetPlanNotes(aPlanXML, TParaComm.Instance.LanguageName);
            aPlanNotes.Text = notes;
            aPlanNotes.Visible = (notes != string.Empty) && !isOldestDBMSXPlan;

            // Places the notes directly under the panel, using its final height from whichever
            // branch ran.
            aPlanNotes.LocationF = new PointF(aPanel.LocationF.X, aPanel.LocationF.Y + aPanel.HeightF);
        }

        /// <summary>
        /// A null gen keeps the previous FStat and FGoal. FGoal changes only when the generation's
        /// total statistics are not null. The summary is always rebuilt afterwards.
        /// </summary>
        public void UpdateSummary(Gen gen)
        {
            if (gen != null)
            {
                FStat = gen.Stat.Total;
                if (FStat != null)
                    FGoal = gen.Goal;
            }

            UpdateSummary();
        }

        /// <summary>
        /// The four series properties index Series 0 to 3, so the chart must define at least four
        /// series.
        /// </summary>
        private Series SeriesPrimary
        {
            get
            {
                return devExpressReportChart1.Series[0];
            }
        }
        private Series SeriesSecondary1
        {
            get
            {
                return devExpressReportChart1.Series[1];
            }
        }
        private Series SeriesSecondary2
        {
            get
            {
                return devExpressReportChart1.Series[2];
            }
        }
        private Series SeriesSecondary3
        {
            get
            {
                return devExpressReportChart1.Series[3];
            }
        }

        /// <summary>
        /// The cast throws InvalidCastException if the chart uses a diagram other than XYDiagram.
        /// </summary>
        private XYDiagram Diagram(DevExpressReportChart cc)
        {
            return (XYDiagram)cc.Diagram;
        }
        private AxisY AxisY
        {
            get
            {
                return Diagram(devExpressReportChart1).AxisY;
            }
        }

        private void UsageStatistics_OptimizeIndexes_Report()
        {
            // Sends one usage event each time the summary is rebuilt.
            UserStatisticsCollector.Instance.SendFeatureEvent("OptimizeIndexes", "OptimizeIndexes Report");
        }

        private void UpdateSummary()
        {
            // Clear runs even when FStat is null, so with no statistics the chart stays empty and
            // the label reads 0%.
            Clear();
            UsageStatistics_OptimizeIndexes_Report();

            if (FStat != null)
            {
                double oMaxChange = 0;
                double oMinChange = 0;

                lblImprovementFoundSoFarContent.Text = SQLWorkloadString.PercentString(FStat.GetReduceValue(FGoal));
                Assign(SeriesPrimary, FStat, FGoal, ref oMaxChange, ref oMinChange);

                // Only the first three other goals get a series; any more are not charted.
                List<Goal> oOthers = new List<Goal>(SQLWorkloadUtil.OtherGoal(FGoal, CurrentSet.PossibleGoals));

                if (oOthers.Count > 0)
                    Assign(SeriesSecondary1, FStat, oOthers[0], ref oMaxChange, ref oMinChange);
                if (oOthers.Count > 1)
                    Assign(SeriesSecondary2, FStat, oOthers[1], ref oMaxChange, ref oMinChange);
                if (oOthers.Count > 2)
                    Assign(SeriesSecondary3, FStat, oOthers[2], ref oMaxChange, ref oMinChange);

                XYDiagram diagram = (XYDiagram)this.devExpressReportChart1.Diagram;
                // The tracked changes are raw ratios compared against 0.35: a largest gain of 0.4
                // sets the top to 100, and 0.2 sets it to 50.
                diagram.AxisY.VisualRange.MaxValue = diagram.AxisY.WholeRange.MaxValue = oMaxChange > 0.35 ? 100 : 50;
                // With no negative value the minimum is not set here and stays at
                // UIAUtil.ChartYMin from Clear.
                if (oMinChange < 0)
                {
                    // The X axis line is transparent whenever some goal got worse and black when
                    // none did.
                    diagram.AxisX.Color = Color.Transparent;
                    // A drop beyond -0.35 sets the axis floor to that value in percent minus 10. A
                    // smaller drop gets a fixed floor of -50.
                    if (oMinChange < -0.35)
                    {
                        // For example, if ToPercent turns -0.5 into -50, the floor becomes -60.
                        oMinChange = SQLWorkloadString.ToPercent(oMinChange) - 10;
                        diagram.AxisY.VisualRange.MinValue = diagram.AxisY.WholeRange.MinValue = oMinChange;
                    }
                    else
                    {
                        diagram.AxisY.VisualRange.MinValue = diagram.AxisY.WholeRange.MinValue = -50;
                    }
                }
                else
                {
                    diagram.AxisX.Color = Color.Black;
                }

                // Turning off automatic side margins makes the axis span exactly the limits set
                // above.
                diagram.AxisY.VisualRange.AutoSideMargins = diagram.AxisY.WholeRange.AutoSideMargins = false;
                diagram.AxisY.VisualRange.SideMarginsValue = diagram.AxisY.WholeRange.SideMarginsValue = 0;
            }
        }

        /// <summary>
        /// Resets the label, empties all four series and restores the default Y range, ready for
        /// UpdateSummary to fill them again.
        /// </summary>
        public void Clear()
        {
            this.lblImprovementFoundSoFarContent.Text = "0%";
            SeriesPrimary.Points.Clear();
            SeriesSecondary1.Points.Clear();
            SeriesSecondary2.Points.Clear();
            SeriesSecondary3.Points.Clear();
            AxisY.Range.SetMinMaxValues(UIAUtil.ChartYMin, UIAUtil.ChartYMax);
        }

        /// <summary>
        /// Assign a (goal, stat) into a series
        /// Care must be taken for maxChange and minChange will be modified!
        /// </summary>
        private static void Assign(Series series, GoalStat stat, Goal goal, ref double aMaxChange, ref double aMinChange)
        {
            // A goal that improved gives a positive reduction value; a worse goal gives its change
            // negated. Both are then plotted as percent.
            double oCurr = 0;
            if (stat.IsBetter(goal))
                oCurr = stat.GetReduceValue(goal);
            else
                oCurr = -1 * stat.GetChangeValue(goal);

            series.LegendText = SQLWorkloadString.ToDisplayText_TempForReport(goal);
            // The point argument is the goal's display text, which is the X axis label that
            // CustomDrawAxisLabel compares.
            series.Points.Add(new SeriesPoint(series.LegendText, SQLWorkloadString.ToPercent(oCurr)));
            series.View.Color = stat.IsBetter(goal) ? ColorBetter : ColorWorse;
            // Because both bounds start at 0, the maximum only grows from non-negative values and
            // the minimum only falls from negative ones. A gain of 0.2 replaces a maximum of 0.1,
            // and -0.4 replaces a minimum of -0.1.
            if (oCurr >= 0 && oCurr > aMaxChange)
            {
                aMaxChange = oCurr;
            }
            else if (oCurr < 0 && oCurr < aMinChange)
            {
                aMinChange = oCurr;
            }
        }

        private void devExpressReportChart1_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
            SetChartLabelDisplay();
        }

        private void SetChartLabelDisplay()
        {
        }

        private void devExpressReportChart1_CustomDrawAxisLabel(object sender, CustomDrawAxisLabelEventArgs e)
        {
            AxisBase b = e.Item.Axis;
            if (b is AxisY)
            {

            }
            else if (b is AxisX)
            {
                // Bolds the X label equal to ToDisplayText of the primary goal. The series use
                // ToDisplayText_TempForReport, so the bold applies only when both give the same
                // text.
                string x = e.Item.AxisValue == null ? string.Empty : e.Item.AxisValue.ToString();
                if (x == SQLWorkloadString.ToDisplayText(FGoal))
                {
                    e.Item.Font = e.Item.Font.ToBold(false);
                }
            }
        }

        private void devExpressReportChart1_CustomDrawSeriesPoint(object sender, CustomDrawSeriesPointEventArgs e)
        {
            // Only the primary goal's legend entry is drawn bold.
            if (e.Series == SeriesPrimary)
            {
                e.LegendFont = e.LegendFont.ToBold(false);
            }
        }

        private void lblSQLProjection_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
            // Puts the label back at a fixed location every time it prints.
            this.lblSQLProjection.Location = new System.Drawing.Point(35, 22);
        }

        private void rptOptimzeIndexesReport_OnBeforePrint()
        {
        }
        private void rptOptimzeIndexesReport_OnAfterPrint()
        {
            // we need to reset thread before "dtlSummary_AfterPrint" is fired (more events would fired after this).
            if (!string.IsNullOrEmpty(TParaComm.Instance.LanguageName))
                Thread.CurrentThread.CurrentUICulture = SystemCurrentUICulture;
        }
        /// <summary>
        /// Runs only when a report language is set. The chained assignment resets the thread's UI
        /// culture, then gives the same culture to both report resource sets.
        /// </summary>
        private void dtlSummary_AfterPrint(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(TParaComm.Instance.LanguageName))
            {
                CultureInfo oCultureInfo = Thread.CurrentThread.CurrentUICulture = SystemCurrentUICulture;

                Quest.Tuning.SQLWorkload.rcSQLWorkload_TempForReport.Culture = oCultureInfo;
                UIA.rcUIA_TempForReport.Culture = oCultureInfo;
            }
        }

        /// <summary>
        /// As in dtlSummary_AfterPrint, but only the UIA resource set is reset together with the
        /// thread culture.
        /// </summary>
        private void lblRecommenedIndexes_AfterPrint(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(TParaComm.Instance.LanguageName))
            {
                UIA.rcUIA_TempForReport.Culture = Thread.CurrentThread.CurrentUICulture = SystemCurrentUICulture;
            }
        }

        private void dtlRecommendedIndexList_AfterPrint(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(TParaComm.Instance.LanguageName))
            {
                UIA.rcUIA_TempForReport.Culture = Thread.CurrentThread.CurrentUICulture = SystemCurrentUICulture;
            }
        }

        private void lblImpactedSQLDetails_ImpactSQLDetails_AfterPrint(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(TParaComm.Instance.LanguageName))
            {
                CultureInfo oCultureInfo = Thread.CurrentThread.CurrentUICulture = SystemCurrentUICulture;
                Quest.Tuning.SQLWorkload.rcSQLWorkload_TempForReport.Culture = oCultureInfo;
                UIA.rcUIA_TempForReport.Culture = oCultureInfo;
            }
        }

        private void lblImpactedSQL_HeaderContent_AfterPrint(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(TParaComm.Instance.LanguageName))
            {
                UIA.rcUIA_TempForReport.Culture = Thread.CurrentThread.CurrentUICulture = SystemCurrentUICulture;
            }
        }

        private void dtlSQLRecommendIndexDetail_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
            //We don't want to see blank index, if the impactedSQL does not have any.
            if (this.dtlSQLRecommendIndexDetail.Visible == true)
            {
                // Only rsOracleCommon switches to the report culture, and only for the cells of
                // this index row.
                rsOracleCommon.Culture = ReportCurrentUICulture;
                RecommendedIndex oIndex = this.dtlSQLRecommendIndex.GetCurrentRow() as RecommendedIndex;
                celSQLIndexName.Text = oIndex.Name;
                // The table cell shows the schema and the table name joined with a dot.
                celSQLIndexTable.Text = string.Format("{0}.{1}", oIndex.TableSchema, oIndex.TableName);
                celSQLIndexColumn.Text = oIndex.ColumnsString;
                celSQLIndexType.Text = oIndex.IndexTypeString;

                rsOracleCommon.Culture = SystemCurrentUICulture;

            }

        }

        /// <summary>
        /// Disposes the designer component container when disposing, then lets the base report
        /// release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
