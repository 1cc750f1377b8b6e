/*
 * A list of scanned or manually given SQL that adds no members.
 */
using System.Collections.Generic;

namespace Quest.Tuning.SQLWorkload
{
  public class ScannedSQLs : List<ScannedSQL>
  {
  }
}
