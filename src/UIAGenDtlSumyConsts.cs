/*
 * Except for ActualStatList, these values repeat entries of similar name in
 * UIAGenDetailIdxMidUIConsts and UIASQLCollectMidUIConsts.
 */
namespace Quest.Tuning.Oracle.UIA
{
    public static class UIAGenDtlSumyConsts
    {
        public const string C_SQLStat_SQLInfoList = "SQLInfoList";
        public const string C_SQLStat_SQLKeyList = "SQLKeyList";
        public const string C_SQLStat_ActualStatList = "ActualStatList";
        public const string ExtraColumnName = "Unbound_{0}{1}";
    }
}
