/*
 * Holds a workload's definition. Only Name, ErrorMessage, ConnectionProfile and SQLCounters raise
 * PropertyChanged when set; the other properties and the public fields change silently, so bound
 * views do not see those changes.
 */
using System.ComponentModel;
using Quest.Tuning.Common;
using Quest.Tuning.Oracle.Common;
using Quest.Tuning.SQLWorkload;

namespace Quest.Tuning.Oracle.SQLWorkload
{
  /// <summary>
  /// A workload definition: its name, where its SQL is collected (Source*) and evaluated
  /// (ConnectionProfile/ParsingSchema), the criteria and the run's progress. Changes of the
  /// shown values raise PropertyChanged.
  /// </summary>
  public class BaseSet : UniqueID, INotifyPropertyChanged
  {
    private string FName;
    private string FErrorMessage;
    private string FConnectionProfile;
    private SQLCounters FSQLCounters;

    public event PropertyChangedEventHandler PropertyChanged;

    /// <summary>
    /// Plain public fields; setting them raises no PropertyChanged.
    /// </summary>
    public string ScheduleUsername;
    public string SchedulePassword;

    public bool IsUserDefinedName { get; set; }
    public string ParsingSchema { get; set; }
    public string SourceConnectionProfile { get; set; }
    public string SourceParsingSchema { get; set; }
    public CollectCriteria CollectCriteria { get; set; }
    public ScanCriteria ScanCriteria { get; set; }
    public Progress Progress { get; set; }

    public string Name
    {
      get { return FName; }
      // Raised on every set, even when the value stays the same.
      set { FName = value; Changed("Name"); }
    }

    public string ErrorMessage
    {
      get { return FErrorMessage; }
      set { FErrorMessage = value; Changed("ErrorMessage"); }
    }

    public string ConnectionProfile
    {
      get { return FConnectionProfile; }
      set { FConnectionProfile = value; Changed("ConnectionProfile"); }
    }

    public SQLCounters SQLCounters
    {
      get { return FSQLCounters; }
      set { FSQLCounters = value; Changed("SQLCounters"); }
    }

    protected void Changed(string aProperty)
    {
      // Copying the handler to a local keeps it from becoming null between the check and the call.
      PropertyChangedEventHandler lHandler = PropertyChanged;
      if (lHandler != null)
        lHandler(this, new PropertyChangedEventArgs(aProperty));
    }
  }
}
