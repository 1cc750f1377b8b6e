using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace Quest.Tuning.Common.QSOI
{
  /// <summary>
  /// Runs engines in this process: loads an engine assembly once per path, creates its engine (the first public class
  /// implementing ISQLTuningEngine) and keeps it running while wrappers attach to it and detach from it.
  /// </summary>
  public class TBaseQSOI
  {
    private readonly Dictionary<string, ISQLTuningEngine> FEngines = new Dictionary<string, ISQLTuningEngine>();

    internal ISQLTuningEngine Attach(string aPathedEngine)
    {
      string lPath = FullPath(aPathedEngine);
      lock (FEngines)
      {
        ISQLTuningEngine lEngine;
        if (!FEngines.TryGetValue(lPath, out lEngine))
        {
          lEngine = Load(lPath);
          FEngines[lPath] = lEngine;
        }
        return lEngine;
      }
    }

    /// <summary>
    /// Runs aEngine as the engine of aPathedEngine instead of loading that file.
    /// </summary>
    internal void RunEngine(string aPathedEngine, ISQLTuningEngine aEngine)
    {
      lock (FEngines)
        FEngines[FullPath(aPathedEngine)] = aEngine;
    }

    /// <summary>
    /// The code writes Windows paths; other systems get their own separator.
    /// </summary>
    private static string FullPath(string aPath)
    {
      if (Path.DirectorySeparatorChar != '\\')
        aPath = aPath.Replace('\\', Path.DirectorySeparatorChar);
      return Path.GetFullPath(aPath);
    }

    private static ISQLTuningEngine Load(string aPath)
    {
      Assembly lAssembly = Assembly.LoadFrom(aPath);
      foreach (Type lType in lAssembly.GetExportedTypes())
      {
        if (lType.IsClass && !lType.IsAbstract && typeof(ISQLTuningEngine).IsAssignableFrom(lType))
          return (ISQLTuningEngine)Activator.CreateInstance(lType);
      }
      throw new InvalidOperationException(aPath + " holds no " + typeof(ISQLTuningEngine).Name + ".");
    }
  }
}
