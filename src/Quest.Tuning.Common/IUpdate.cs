namespace Quest.Tuning.Common
{
  /// <summary>
  /// An element that can merge a later, possibly partial, copy of itself.
  /// </summary>
  public interface IUpdate<T>
  {
    void Update(T aOther);
  }
}
