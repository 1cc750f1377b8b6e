namespace Quest.Tuning.Common.QSOI
{
  /// <summary>
  /// The program's engine hosts.
  /// </summary>
  public static class QSOI
  {
    private static readonly TUIAHost FUIAHost = new TUIAHost();

    public static TUIAHost UIAHost
    {
      get { return FUIAHost; }
    }
  }
}
