using Quest.Tuning.Common;
using Quest.Tuning.MessageBox;
using Quest.Tuning.Oracle.Common;
using Quest.Tuning.SQLWorkload;
using System.Windows.Forms;

namespace Quest.Tuning.Oracle.UIA
{
    public partial class ucUIAScanMidUI
    {
        /// <summary>
        /// An answer to Scan. Answers to an earlier scan are dropped. Each content answer adds its batch of statements
        /// found (REF taken from the reference list) and moves the progress; the scan ends with the command's end, an
        /// error or an abort, which frees the dialog's buttons.
        /// </summary>
        private void ReturnManualScan(CommandReturn aResult, object aObject)
        {
            if (!IsCurrentScan(aResult))
                return;
            Set lSet = aObject as Set;
            bool lEnded = false;
            switch (aResult.Type)
            {
                case ReturnType.ContentReturn:
                    if (lSet != null && lSet.CollectCriteria != null && lSet.CollectCriteria.ScannedSQLs != null)
                    {
                        foreach (ScannedSQL lSQL in lSet.CollectCriteria.ScannedSQLs)
                        {
                            MatchSQLTextForREF(lSQL);
                            scannedSQLs.Add(lSQL);
                        }
                        ucScanUI1.gridControl1.RefreshDataSource();
                    }
                    if (lSet != null && lSet.Progress != null)
                        ucScanUI1.progressBarControl1.Position = lSet.Progress.Percent;
                    break;
                case ReturnType.ErrorReturn:
                    lEnded = true;
                    ShowMessage.Error(rcUIA.ErrorEncountered, MessageBoxButtons.OK);
                    break;
                case ReturnType.AbortResultReturn:
                case ReturnType.PauseReturn:
                case ReturnType.Return:
                    lEnded = true;
                    break;
            }
            if (lEnded)
            {
                string lID = (aResult.Argument as Set).ID;
                CurrentUIScanID = null;
                ConcurrentRemove(lID, Processing.Pause);
                ConcurrentRemove(lID, Processing.ManualScan);
            }
            ucScanUI1.gridView1.InvalidateColumnHeader(ucScanUI1.gridColumnSelected);
            Endisable();
        }
    }
}
