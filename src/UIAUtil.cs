/*
 * Static helpers for the workload UI: ratio arithmetic, grid hit-testing and drawing of a percent
 * comparison bar, schedule-end checks on a Set, open-form lookup, and loading scan options from
 * stored XML or from individual parameters. The static constructor prepares the shared cell string
 * format once, before any member is first used.
 */
using Quest.Tuning.Common;
using Quest.Tuning.Oracle.Common;
using Quest.Tuning.Oracle.SQLWorkload;
using Quest.Tuning.SQLWorkload;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace Quest.Tuning.Oracle.UIA {
    public static class UIAUtil {
        public static int ChartYMax = 100;
        public static int ChartYMin = 0;

        public static TimeSpan OneDay = new TimeSpan(1, 0, 0, 0);
        public static TimeSpan OneHour = new TimeSpan(0, 1, 0, 0);
        public static TimeSpan HalfHour = new TimeSpan(0, 0, 30, 0);

        /// <summary>
        /// Divides numerator by denominator, e.g. Rate(4, 6) = 1.5; a zero denominator gives +∞ for
        /// a numerator of zero or more, so Rate(0, 0) is +∞ rather than NaN, and −∞ otherwise.
        /// </summary>
        public static double Rate(double denominator, double numerator) {
            if (denominator == 0) {
                return numerator >= 0 ? double.PositiveInfinity : double.NegativeInfinity;
            }

            return numerator / denominator;
        }

        public static double Rate(Dictionary<TSQLStatementType, int> before, Dictionary<TSQLStatementType, int> after, TSQLStatementType type) {
            // The before count is the denominator, so the result is after over before; a type
            // missing from either dictionary throws KeyNotFoundException.
            return UIAUtil.Rate(before[type], after[type]);
        }

        public static double Rate(GoalStat before, GoalStat after, Goal goal) {
            return UIAUtil.Rate(before.GetValue(goal), after.GetValue(goal));
        }

        /// <summary>
        /// Sums in an unchecked int, so a total past int.MaxValue wraps negative; an empty sequence
        /// gives 0.
        /// </summary>
        public static int Add(IEnumerable<int> longs) {
            int l = 0;
            foreach (int e in longs) {
                l += e;
            }
            return l;
        }

        /// <summary>用是否為 min value 來判斷是否有值 </summary>
        public static bool IsValidTimeSpan(TimeSpan ts) {
            // Only a span equal to TimeSpan.MinValue counts as missing; every other span,
            // including zero, is valid.
            return !(ts.Ticks == Int64.MinValue);
        }

        public static T[] SingleArray<T>(T t) {
            return new T[] { t };
        }

        public static GridHitInfo HitInfo(GridView gv, System.Drawing.Point mousePosition) {
            // mousePosition is in screen coordinates and is converted to the grid control's client
            // space before hit-testing.
            return gv.CalcHitInfo(gv.GridControl.PointToClient(mousePosition));
        }

        public static System.Drawing.StringFormat CustomDrawCellDrawStringFormat = new System.Drawing.StringFormat();

        static UIAUtil() {
            CustomDrawCellDrawStringFormat.LineAlignment =
                System.Drawing.StringAlignment.Center;
            CustomDrawCellDrawStringFormat.FormatFlags =
                System.Drawing.StringFormatFlags.NoWrap;
            CustomDrawCellDrawStringFormat.Trimming =
                System.Drawing.StringTrimming.EllipsisCharacter;
        }

        /// <summary> Implement compare bar for SQLStatistics in SQLWorkload
        /// </summary>
        public static void ImplementSQLStatisticCompareBar(DevExpressGridControl aGrid, RowCellCustomDrawEventArgs e, double aPercent, bool aIsFocusedRow) {
            // The unclamped value is kept for the label text, while aPercent is clamped below to
            // set the bar length.
            double aPercentToShow = aPercent;
            // Measuring "+999.99%" in the cell's font gives every row the same bar width for a
            // given appearance, whatever its value.
            SizeF hundredPercentSize = e.Appearance.CalcTextSize(e.Cache, "+999.99%", e.Bounds.Width);
            int barWidth = Convert.ToInt32(Math.Round(hundredPercentSize.Width, MidpointRounding.AwayFromZero));

            Brush barBrush;
            Pen barBrushBorderColor;
            if (aPercent < 0) {
                barBrush = SQLWorkloadDraw.BrushWorse;
                barBrushBorderColor = SQLWorkloadDraw.PenWorseBorder;
            } else {
                barBrush = SQLWorkloadDraw.BrushBetter;
                barBrushBorderColor = SQLWorkloadDraw.PenBetterBorder;
            }

            if (aPercent > 1) {
                aPercent = 1;
            }
            // A negative value is drawn by its magnitude capped at 1: −0.3 fills 0.3 of the bar
            // and −2.5 fills it fully, as does 1.7.
            if (aPercent < 0) {
                aPercent = Math.Min(1, Math.Abs(aPercent));
            }

            var percentTextBrush = aIsFocusedRow ? SQLWorkloadDraw.BrushWhite : SQLWorkloadDraw.BrushBlack;

            aGrid.DrawImprovedBar(e, GridBarDisplayStyle.BarRightHost, SQLWorkloadDraw.BrushTransparent,
                barBrush, percentTextBrush, barBrushBorderColor, SQLWorkloadString.PercentString(aPercentToShow), barWidth, aPercent);
        }

        /// <summary> 　檢查重選 SQLTuningWorkload 前要先刪除由她所產生的檔案。 </summary>
        public static bool CanCleanOld(UniqueID oldU, UniqueID newU) {
            // True when an old workload exists and the new one is absent or has a different ID;
            // with no old one there is nothing to clean.
            return oldU != null && (newU == null || oldU.ID != newU.ID);
        }

        public static bool ScheduleEnded(Set set) {
            if (set != null && HasScheduleSetting(set)) {
                WindowsSchedule win = set.Schedule;
                switch (win.Mode) {
                    case WindowsScheduleMode.Once:
                    case WindowsScheduleMode.Hourly:
                    case WindowsScheduleMode.Daily:
                        if (win.EnableEndDate) {
                            // For these modes the end is the end date plus the start time of day
                            // plus the duration; without an end date they never end and fall
                            // through to false.
                            return win.EndDate + win.StartTime.TimeOfDay + win.Duration < DateTime.Now;
                        }
                        break;
                    case WindowsScheduleMode.During:
                        // During measures from the start date instead: a start time of 09:00 with
                        // a two-hour duration ends at 11:00 on the start date.
                        return win.StartDate + win.StartTime.TimeOfDay + win.Duration < DateTime.Now;
                }
            }
            return false;
        }

        public static bool HasScheduleSetting(Set set) {
            return set != null && set.Schedule != null && !set.Schedule.Blank && set.Schedule.Enable;
        }

        public static bool IsFormShowing(Form f) {
            foreach (object o in Application.OpenForms) {
                if ((Form)o == f) {
                    return true;
                }
            }
            return false;
        }

        public static ScanOptions LoadDefaultOptions() {
            ScanOptions options = null;
            string opt = TParaUIA.Instance.UIAScanOptions;
            // Non-empty stored XML is parsed with the shared reader settings and the individual
            // scanner parameters are ignored; a null or empty string builds options from those
            // parameters.
            if (!string.IsNullOrEmpty(opt)) {
                using (StringReader stringReader = new StringReader(opt)) {
                    using (XmlReader xmlReader = XmlReader.Create(stringReader, TOracleCommonXML.ReaderSettings)) {
                        SQLWorkloadOracleCommon.Read(xmlReader, out options);
                    }
                }
            } else {
                options = new ScanOptions();
                options.SkipComment = TParaUIA.Instance.Scanner_SkipComment;
                options.SkipDual = TParaUIA.Instance.Scanner_SkipDual;
                options.MatchKeyWord = TParaUIA.Instance.Scanner_MatchKeyWord;
                options.NumOfSkipChar = TParaUIA.Instance.Scanner_NumOfSkipChar;
                options.ContinChar = TParaUIA.Instance.Scanner_ContinChar;
            }
           
            return options;
        }
    }
}
