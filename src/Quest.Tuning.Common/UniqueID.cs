namespace Quest.Tuning.Common
{
  /// <summary>
  /// Base of everything identified by a string id (sets, generations, SQL, indexes).
  /// </summary>
  public class UniqueID
  {
    public string ID { get; set; }
  }
}
