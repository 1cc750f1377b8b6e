using Quest.Tuning.Preferences;

namespace Quest.Tuning.Oracle.Common
{
  /// <summary>
  /// The Oracle parameter set; its keys are TParaBase's (TPara.KeyValue.ParameterKey.X).
  /// </summary>
  public static class TPara
  {
    public class KeyValue : TParaBase
    {
    }
  }
}
