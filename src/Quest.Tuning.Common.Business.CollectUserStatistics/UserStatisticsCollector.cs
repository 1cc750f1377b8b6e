/*
 * Appends feature-use records through one shared instance, one tab-separated, time-stamped line
 * each. Plain feature events go straight to Append. An enter event stores a fresh id with its
 * start time, so the matching exit event can add the whole seconds spent and drop the id. One lock
 * covers both the id table and the file, so calls may come from several threads.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Quest.Tuning.Preferences;

namespace Quest.Tuning.Common.Business.CollectUserStatistics
{
  /// <summary>
  /// Records feature-use events (a feature, a description, optional custom values; entering and leaving a feature)
  /// one line each in UsageStatistics.log in the settings folder.
  /// </summary>
  public class UserStatisticsCollector
  {
    private static readonly UserStatisticsCollector FInstance = new UserStatisticsCollector();
    /// <summary>
    /// Ids live here from enter until their exit; an id whose exit never comes stays for the life
    /// of the process.
    /// </summary>
    private readonly Dictionary<Guid, DateTime> FEntered = new Dictionary<Guid, DateTime>();
    private readonly object FLock = new object();

    public static UserStatisticsCollector Instance
    {
      get { return FInstance; }
    }

    public void SendFeatureEvent(string aFeature)
    {
      SendFeatureEvent(aFeature, string.Empty, null);
    }

    public void SendFeatureEvent(string aFeature, string aDescription)
    {
      SendFeatureEvent(aFeature, aDescription, null);
    }

    public void SendFeatureEvent(string aFeature, string aDescription, IDictionary<string, string> aCustomValues)
    {
      StringBuilder lLine = new StringBuilder("Feature\t" + aFeature + "\t" + aDescription);
      if (aCustomValues != null)
      {
        // Each custom value becomes a further key=value column after the description, in the
        // dictionary's enumeration order.
        foreach (KeyValuePair<string, string> lValue in aCustomValues)
          lLine.Append("\t" + lValue.Key + "=" + lValue.Value);
      }
      Append(lLine.ToString());
    }

    /// <summary>
    /// Records entering aFeature; the id it returns goes to SendFeatureExitEvent.
    /// </summary>
    public Guid SendFeatureEnterEvent(string aFeature, string aDescription)
    {
      Guid lId = Guid.NewGuid();
      lock (FLock)
        FEntered[lId] = DateTime.Now;
      Append("Enter\t" + aFeature + "\t" + aDescription + "\t" + lId);
      return lId;
    }

    /// <summary>
    /// Records leaving aFeature, with the seconds spent since it was entered.
    /// </summary>
    public void SendFeatureExitEvent(Guid aFeatureId, string aFeature, string aDescription)
    {
      DateTime lEntered;
      string lSeconds = string.Empty;
      lock (FLock)
      {
        // An unknown or already-exited id leaves the seconds column empty, but the exit line is
        // still written.
        if (FEntered.TryGetValue(aFeatureId, out lEntered))
        {
          FEntered.Remove(aFeatureId);
          // Seconds are truncated, not rounded: 90.7 seconds gives 90.
          lSeconds = ((int)(DateTime.Now - lEntered).TotalSeconds).ToString();
        }
      }
      Append("Exit\t" + aFeature + "\t" + aDescription + "\t" + aFeatureId + "\t" + lSeconds);
    }

    private void Append(string aLine)
    {
      // Only I/O and access failures are swallowed, so a missing or locked log file does not stop
      // the feature being used; other exceptions still reach the caller.
      try
      {
        string lFolder = TParaBase.SettingsFolder;
        lock (FLock)
        {
          Directory.CreateDirectory(lFolder);
          File.AppendAllText(Path.Combine(lFolder, "UsageStatistics.log"), DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "\t" + aLine + Environment.NewLine);
        }
      }
      catch (IOException)
      {
      }
      catch (UnauthorizedAccessException)
      {
      }
    }
  }
}
