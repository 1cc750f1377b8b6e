/*
 * Declares the report's callback type for building a full index script from a Gen value, and two
 * shared colors for marking better and worse results.
 */
using System.Drawing;

using DevExpress.XtraReports.UI;
using Quest.Tuning.Oracle.Common;
using ucDataGrid = Quest.Tuning.Common.BaseXtraUserControl;
using xpCtlDataGrid = Quest.Tuning.Common.BaseXtraUserControl;
using Quest.Tuning.Oracle.ConnectionPoolWrapper;
using grdView = DevExpress.XtraGrid.Views.BandedGrid.BandedGridView;
using grd = DevExpress.XtraGrid.GridControl;
using Quest.Tuning.ResourceStrings;
using Quest.Tuning.Common;
using Quest.Tuning.Common.Report;
using Quest.Tuning.Common.SQLWorkload;
using Quest.Tuning.Oracle.SQLWorkload;
using Quest.Tuning.SQLWorkload;
using ucChart = Quest.Tuning.Oracle.UIA.ucRecommendedIndexChart;
using TForm = System.Windows.Forms.Form;
using TAnalyzeGen = Quest.Tuning.Common.SQLWorkload.TSQLWorkloadRefProperty;

namespace Quest.Tuning.Oracle.UIA
{
    public partial class rptOptimzeIndexesReport : OraReport
    {
        /// <summary>
        /// Any method taking a Gen and returning the script text fits this signature.
        /// </summary>
        public delegate string delegate_GetAllIndexScript(Gen aGen);

        /// <summary>
        /// Color is a struct, so these fields hold copies taken once when the type initializes.
        /// </summary>
        private static Color ColorBetter = SQLWorkloadDraw.Better;
        private static Color ColorWorse = SQLWorkloadDraw.Worse;

    }
}
