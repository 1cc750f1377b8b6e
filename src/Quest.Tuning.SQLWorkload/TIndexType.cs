/*
 * Index types itUnique, itBitMap and itHash; None is zero, the default.
 */
namespace Quest.Tuning.SQLWorkload
{
  public enum TIndexType
  {
    None,
    itUnique,
    itBitMap,
    itHash
  }
}
