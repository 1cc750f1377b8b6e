/*
 * Processing kinds with None at zero; Collect, Advise, Pause and ManualScan each have a
 * Check-prefixed counterpart listed later.
 */
namespace Quest.Tuning.Oracle.UIA
{
	public enum Processing
	{
		None,
		Collect,
		Advise,
		LoadSet,
		LoadGenSummary,
		Pause,
		ManualScan,
		DeleteSet,
		ModifyAdviseCriteria,
		ModifyCollectCriteria,
		CheckManualScan,
		CheckProgress,
		CheckCollect,
		CheckAdvise,
		CheckPause,
		CheckAllowCloseSet,
		CheckIfAskForDetachNeeded,
		CheckAllowRecoverCrash,
		CheckLoadingGens
	}
}
