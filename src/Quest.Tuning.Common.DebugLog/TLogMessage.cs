/*
 * Appends time-stamped log lines of four kinds, INFO, ERROR, EXCEPTION and HANDLED, through one
 * private Write. Write works out the folder, file name, size limit and history count afresh on
 * every call. Then, under a static lock, it rolls the file over when it has grown past the limit
 * and appends the line. I/O and access failures are dropped, so logging itself never surfaces
 * those errors.
 */
using System;
using System.IO;
using Quest.Tuning.Common.Business.DebugLog;
using Quest.Tuning.Oracle.Common;

namespace Quest.Tuning.Common.DebugLog
{
  /// <summary>
  /// The program's log file: where TParaComm says (LogFilePath, LogFileName), rolled over at LogFileMaxSize KB
  /// keeping LogFileTotal old files; without those settings, in the user's application data folder.
  /// </summary>
  public static class TLogMessage
  {
    private static readonly object FLock = new object();

    public static void SendLog(LogCategory aCategory, string aMessage)
    {
      Write(aCategory, "INFO", aMessage);
    }

    public static void SendError(LogCategory aCategory, string aMessage)
    {
      Write(aCategory, "ERROR", aMessage);
    }

    public static void SendException(LogCategory aCategory, Exception aException)
    {
      Write(aCategory, "EXCEPTION", aException.ToString());
    }

    /// <summary>
    /// An exception the caller has dealt with: logged, nothing more.
    /// </summary>
    public static void HandleException(LogCategory aCategory, Exception aException)
    {
      Write(aCategory, "HANDLED", aException.ToString());
    }

    private static void Write(LogCategory aCategory, string aKind, string aMessage)
    {
      try
      {
        string lFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "OptimizeIndexes");
        string lName = "OptimizeIndexes.log";
        // Defaults: 5120 KB, that is 5 MB, per file, with five older files kept.
        long lMaxSize = 5120 * 1024L;
        int lTotal = 5;
        TParaComm lPara = TParaComm.Instance;
        if (lPara != null)
        {
          lFolder = string.IsNullOrEmpty(lPara.LogFilePath) ? lFolder : lPara.LogFilePath;
          lName = string.IsNullOrEmpty(lPara.LogFileName) ? lName : lPara.LogFileName;
          // The setting is in KB, so 2048 becomes 2,097,152 bytes; zero or less keeps the default.
          lMaxSize = lPara.LogFileMaxSize > 0 ? lPara.LogFileMaxSize * 1024L : lMaxSize;
          // LogFileTotal is used as given; at zero or below, RollOver moves nothing and only
          // deletes the full file.
          lTotal = lPara.LogFileTotal;
        }
        string lLine = string.Format("{0:yyyy-MM-dd HH:mm:ss.fff} [{1}] {2} {3}: {4}{5}", DateTime.Now, System.Threading.Thread.CurrentThread.ManagedThreadId, aKind, aCategory, aMessage, Environment.NewLine);
        lock (FLock)
        {
          Directory.CreateDirectory(lFolder);
          string lFile = Path.Combine(lFolder, lName);
          // The size is checked before appending, so a file can end up one line past the limit.
          if (File.Exists(lFile) && new FileInfo(lFile).Length > lMaxSize)
            RollOver(lFile, lTotal);
          File.AppendAllText(lFile, lLine);
        }
      }
      catch (IOException)
      {
      }
      catch (UnauthorizedAccessException)
      {
      }
    }

    /// <summary>
    /// name.log becomes name.log.1, name.log.1 becomes name.log.2, ...; the oldest beyond aTotal goes.
    /// </summary>
    private static void RollOver(string aFile, int aTotal)
    {
      // Walks from the oldest slot down so nothing is overwritten. With aTotal 2: delete .2, move
      // .1 to .2, delete .1, move the live file to .1.
      for (int i = aTotal; i >= 1; i--)
      {
        string lOlder = aFile + "." + i;
        string lNewer = i == 1 ? aFile : aFile + "." + (i - 1);
        if (File.Exists(lOlder))
          File.Delete(lOlder);
        if (File.Exists(lNewer))
          File.Move(lNewer, lOlder);
      }
      // After the loop the live file has already moved to .1, so this delete only acts when aTotal
      // is below 1.
      if (File.Exists(aFile))
        File.Delete(aFile);
    }
  }
}
