using System.Windows.Forms;

namespace Quest.Tuning.Common.QSOI
{
  /// <summary>
  /// The host of the index engine. The engine runs in this process, so InitOOP only keeps the worker settings it is given.
  /// </summary>
  public class TUIAHost : TBaseQSOI
  {
    private string FWorkerPath;
    private string FTitle;
    private string FLogFile;
    private Form FOwner;
    private string FWindowsUser;
    private string FLanguage;

    public void InitOOP(string aExePath, string aTitle, bool aVisible, int aWorkers, string aLogFilePath, string aLogFileName, int aLogFileMaxSize, int aLogFileTotal, Form aOwner, string aWindowsUser, string aLanguage)
    {
      FWorkerPath = aExePath;
      FTitle = aTitle;
      FLogFile = System.IO.Path.Combine(aLogFilePath ?? string.Empty, aLogFileName ?? string.Empty);
      FOwner = aOwner;
      FWindowsUser = aWindowsUser;
      FLanguage = aLanguage;
    }
  }
}
