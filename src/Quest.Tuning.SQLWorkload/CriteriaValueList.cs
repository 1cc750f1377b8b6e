using System;
using System.Collections.Generic;
using Quest.Tuning.Common;

namespace Quest.Tuning.SQLWorkload
{
  /// <summary>
  /// A request for the values a criteria field can take (Argument names the field, e.g.
  /// AWRModule or PADBUser), and the reply carrying them.
  /// </summary>
  public class CriteriaValueList
  {
    public string SetID { get; set; }
    public string ConnectionProfile { get; set; }
    public string Argument { get; set; }
    public DateTime Date { get; set; }
    public string Instance { get; set; }
    public List<string> Values { get; set; }
    public List<KeyValueString> KeyValues { get; set; }
  }
}
