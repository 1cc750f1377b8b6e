/*
 * Names UI controls with None at zero; the GenDetail-prefixed members sit together, and every
 * member is numbered by its position.
 */
using System.Windows.Forms;

namespace Quest.Tuning.Oracle.UIA
{
    public enum UIAControl
    {
        None,
        MainMid,
        Tab,
        Desc,
        CollectCriteria,
        SetList,
        Collect,
        Process,
        GenDetail,
        GenDetailIndex,
        GenDetailSummary,
        GenDetailSQL,
        AcceptIndex,
        ChooseSource,
        GenDetailIndexScript,
        ManualInput,
        ManualScan,
        WorkloadReport
    }
}
