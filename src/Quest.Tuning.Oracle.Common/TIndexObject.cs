using System.Collections.Generic;

namespace Quest.Tuning.Oracle.Common
{
  /// <summary>
  /// An index as it is handed to another module.
  /// </summary>
  public class TIndexObject
  {
    public string Owner { get; set; }

    public string Name { get; set; }

    public string TableOwner { get; set; }

    public string TableName { get; set; }

    public List<string> Columns { get; set; }
  }
}
