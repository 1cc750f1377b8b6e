using System.Collections.Generic;

namespace Quest.Tuning.SQLWorkload
{
  /// <summary>
  /// Asks the chart's owner for the tooltip lines of a bar; aFromStat: the bar is on the statistics chart (not the
  /// SQL count chart).
  /// </summary>
  public delegate List<PopupLabelsEntry> OnGetToolTipHandler(SnapshotStat aArg, bool aFromStat);
}
