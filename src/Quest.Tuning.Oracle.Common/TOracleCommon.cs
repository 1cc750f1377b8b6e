using System;
using System.IO;
using System.Resources;
using System.Windows.Forms;
using Quest.Tuning.Common;

namespace Quest.Tuning.Oracle.Common
{
  public static class TOracleCommon
  {
    /// <summary>
    /// "Not set" for numbers and times read from the engine.
    /// </summary>
    public const int DEFAULT_NUMBER = -1;
    public static readonly DateTime DEFAULT_DATETIME = DateTime.MinValue;

    private static readonly ResourceManager FLayoutsRM = new ResourceManager("Quest.Tuning.Oracle.UIA.Quest.Tuning.Oracle.Common.rsLayouts", typeof(TOracleCommon).Assembly);

    /// <summary>
    /// Where screen layouts (and which of a screen's parts) are saved.
    /// </summary>
    public enum Layouts
    {
      None,
      SQLParsing,
      UIA
    }

    public enum TLayoutsSubName
    {
      ChooseConnection,
      DialogBox
    }

    /// <summary>
    /// The default screen layouts shipped with the program (rsLayouts.resx).
    /// </summary>
    public static ResourceManager rsLayoutsRM
    {
      get { return FLayoutsRM; }
    }

    /// <summary>
    /// The help file beside the program.
    /// </summary>
    public static string GetOracleHelpFile()
    {
      return Path.Combine(Path.Combine(Application.StartupPath, "Help"), "OptimizeIndexes.chm");
    }

    public static void ShowOracleHelpTopic(Control aControl, int aTopicId)
    {
      Help.ShowHelp(aControl, GetOracleHelpFile(), HelpNavigator.TopicId, aTopicId.ToString());
    }

    public static WFSSQLToLab ConstructWFSSQLToLab(string aConnectionProfile, string aParsingSchema, SQLTextEditorCtrl aEditor, LabMode aMode)
    {
      WFSSQLToLab lJob = new WFSSQLToLab();
      lJob.ConnectionProfile = aConnectionProfile;
      lJob.ParsingSchema = aParsingSchema;
      lJob.SQLText = aEditor != null ? aEditor.SQLText : null;
      lJob.Mode = aMode;
      return lJob;
    }

    public static object ConstructWFSSQLinQueue(string aConnectionProfile, string aParsingSchema, SQLTextEditorCtrl aEditor, TBaseCommon.ProductModule aModule)
    {
      WFSSQLinQueue lJob = new WFSSQLinQueue();
      lJob.ConnectionProfile = aConnectionProfile;
      lJob.ParsingSchema = aParsingSchema;
      lJob.SQLText = aEditor != null ? aEditor.SQLText : null;
      lJob.SourceModule = aModule;
      return lJob;
    }
  }
}
