/*
 * Wraps the index-optimization engine behind the base wrapper. The constructor starts the
 * out-of-process host unless a connection parameter stops it, then points the wrapper at
 * UIALib.dll in the executable's folder. Both execute paths turn a failure or unhandled result
 * code into an exception. CreateQSOI gives the base class the shared UIAHost.
 */
using Quest.Tuning.Common;
using System;
using System.IO;
using System.Windows.Forms;
using Quest.Tuning.Common.QSOI;
using Quest.Tuning.Common.Business;
using Quest.Tuning.Oracle.Common;
using Quest.Tuning.Oracle.ConnectionPoolWrapper;
using Quest.Tuning.Preferences;

namespace Quest.Tuning.Oracle.UIA
{
  internal class UIAEngine : TWinSQLTuningBaseCOMWrapper
  {
    public UIAEngine()
    {
      // When StopOptimizeIndexesWorkers is true the host is not initialized, but the engine path
      // below is still set.
      if (!TConnectionManager.GetBolParameterValue(TPara.KeyValue.ParameterKey.StopOptimizeIndexesWorkers))
      {
        QSOI.UIAHost.InitOOP(Path.GetDirectoryName(Application.ExecutablePath) + "\\Quest_SQL_Optimizer_Oracle_Optimize_Indexes.exe", "Quest SQL Optimizer Oracle Optimize Indexes", false, 0, TParaComm.Instance.LogFilePath, TParaComm.Instance.LogFileName, TParaComm.Instance.LogFileMaxSize, TParaComm.Instance.LogFileTotal, Quest.Tuning.Common.MainChildForm.Form,
          TConnectionManager.GetStrParameterValue(TPara.KeyValue.ParameterKey.TransactionLogWindowsUser), TParaComm.Instance.LanguageName_ForApplication);
      }
      // The DLL path is built from the executable's directory, not the current working directory.
      this.FPathedEngine = Path.GetDirectoryName(Application.ExecutablePath) + "\\UIALib.dll";
    }

		public void DetachUIAEngine()
		{
			this.DetachEngine();
		}

    /// <summary>
    /// Execute aCommand and return result from Engine (.net)
    /// </summary>
    /// <param name="aCommand"></param>
    /// <returns></returns>
    public override int Execute(string aCommand)
    {
      int lResult = base.Execute(aCommand);
      // Only these two codes count as errors; every other value, including other non-zero codes,
      // goes back to the caller unchanged.
      if (lResult == (int)UIA_RESULT.UIA_RESULT_FAILURE || lResult == (int)UIA_RESULT.UIA_RESULT_UNHANDLED)
      {
        throw new Exception(rcUIA_ExceptionMessage.UnhandledOptimizeIndexesEngineException);
      }
      return lResult;
    }

    /// <summary>
    /// Execute aCommand nondispatch (not wait for the result to be returned) and return result from Engine (.net)
    /// </summary>
    /// <param name="aCommand"></param>
    /// <returns></returns>
    public override int ExecuteNonDispatch(string aCommand)
    {
      int lResult = base.ExecuteNonDispatch(aCommand);
      if (lResult == (int)UIA_RESULT.UIA_RESULT_FAILURE || lResult == (int)UIA_RESULT.UIA_RESULT_UNHANDLED)
      {
        throw new Exception(rcUIA_ExceptionMessage.UnhandledOptimizeIndexesEngineException);
      }
      return lResult;
    }

    /// <summary>
    /// Returns the same UIAHost object that the constructor initialized.
    /// </summary>
    protected override TBaseQSOI CreateQSOI()
    {
      return QSOI.UIAHost;
    }
  }

}
