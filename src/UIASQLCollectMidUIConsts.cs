/*
 * Two list keys with the same text as the matching C_SQLStat_ constants in UIAGenDtlSumyConsts.
 */
namespace Quest.Tuning.Oracle.UIA
{
    public static class UIASQLCollectMidUIConsts
    {
        public const string C_SQLStat_SQLInfoList = "SQLInfoList";
        public const string C_SQLStat_SQLKeyList = "SQLKeyList";
    }
}
