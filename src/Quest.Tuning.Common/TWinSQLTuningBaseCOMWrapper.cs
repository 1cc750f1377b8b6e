using Quest.Tuning.Common.QSOI;

namespace Quest.Tuning.Common
{
  /// <summary>
  /// An engine wrapper whose engine (the assembly at FPathedEngine) runs in the host CreateQSOI returns. The engine is
  /// attached on first use; DetachEngine lets go of it while the host keeps it running.
  /// </summary>
  public abstract class TWinSQLTuningBaseCOMWrapper : TSQLTuningBaseCOMWrapper
  {
    protected string FPathedEngine;
    private readonly object FLock = new object();
    private TBaseQSOI FHost;
    private ISQLTuningEngine FEngine;

    protected abstract TBaseQSOI CreateQSOI();

    protected override ISQLTuningEngine Engine
    {
      get
      {
        lock (FLock)
        {
          if (FEngine == null)
          {
            FHost = FHost ?? CreateQSOI();
            FEngine = FHost.Attach(FPathedEngine);
          }
          return FEngine;
        }
      }
    }

    protected void DetachEngine()
    {
      lock (FLock)
        FEngine = null;
    }
  }
}
