using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace Quest.Tuning.Preferences
{
  /// <summary>
  /// Base of the parameter sets: the parameter keys, their defaults and the settings file that keeps them
  /// (Settings.xml in the user's application-data folder, or in the folder OPTIMIZE_INDEXES_SETTINGS_DIR names).
  /// The file holds sections of named items; every write saves it at once, so a value survives a restart.
  /// </summary>
  public class TParaBase
  {
    public const string SettingsFolderVariable = "OPTIMIZE_INDEXES_SETTINGS_DIR";
    private const string cFileName = "Settings.xml";
    private static readonly object FLock = new object();
    private static XDocument FDocument;

    public enum ParameterKey
    {
      StopOptimizeIndexesWorkers, DEFAULT_ALLOW_DROP_INDEX, DEFAULT_COMPOSITE_COLUMN_NUM, DEFAULT_FUNCTIONAL_INDEX, DEFAULT_NUM_OF_RECOMMENDED_INDEX,
      DW_DEGREE_PERCENT, IE_DEFAULT_AUTO_ANALYZER_BITMAP_DETECT, MAX_COMPOSITE_COLUMN_NUM, MAX_NUM_OF_RECOMMENDED_INDEXES, MIN_COMPOSITE_COLUMN_NUM,
      MIN_NUM_OF_RECOMMENDED_INDEXES, Scanner_ContinChar, Scanner_MatchKeyWord, Scanner_NumOfSkipChar, Scanner_SkipComment, Scanner_SkipDual,
      TransactionLogWindowsUser, UIAGoalCPUColor, UIAGoalCPUCustomColor, UIAGoalCostColor, UIAGoalCostCustomColor, UIAGoalIOColor, UIAGoalIOCustomColor,
      UIAGoalTimeColor, UIAGoalTimeCustomColor, UIAScanOptions, UIASummaryIndexGridFreezeRows, UIASummarySQLGridFreezeRows, UIAThresholdColor,
      UIAThresholdCustomColor, UIAWorkloadReport_ImageModeSelectedValue, UIAWorkloadReport_ShowImpactedSQL, UIAWorkloadReport_ShowImpactedSQLDetails_ExplainPlans,
      UIAWorkloadReport_ShowImpactedSQLDetails_OtherStats, UIAWorkloadReport_ShowImpactedSQLDetails_SQLText, UIAWorkloadReport_ShowImpactedSQLDetails_Stat,
      UIAWorkloadReport_ShowIndexScripts, UIAWorkloadReport_ShowRecommendedIndexes, UIAWorkloadReport_ShowWorkloadInformation, UIAWorkloadReport_ShowWorkloadSummary
    }

    /// <summary>
    /// Values a key has while nothing is stored. The index limits are the ones the usage statistics mark as min,
    /// default and max; the report switches have none, so they read as off.
    /// </summary>
    private static readonly Dictionary<ParameterKey, string> FDefaults = new Dictionary<ParameterKey, string>
    {
      { ParameterKey.StopOptimizeIndexesWorkers, "F" },
      { ParameterKey.DEFAULT_ALLOW_DROP_INDEX, "F" },
      { ParameterKey.MIN_COMPOSITE_COLUMN_NUM, "2" },
      { ParameterKey.DEFAULT_COMPOSITE_COLUMN_NUM, "4" },
      { ParameterKey.MAX_COMPOSITE_COLUMN_NUM, "20" },
      { ParameterKey.MIN_NUM_OF_RECOMMENDED_INDEXES, "4" },
      { ParameterKey.DEFAULT_NUM_OF_RECOMMENDED_INDEX, "50" },
      { ParameterKey.MAX_NUM_OF_RECOMMENDED_INDEXES, "1000" },
      { ParameterKey.DEFAULT_FUNCTIONAL_INDEX, "F" },
      { ParameterKey.IE_DEFAULT_AUTO_ANALYZER_BITMAP_DETECT, "AutoDetect" },
      { ParameterKey.DW_DEGREE_PERCENT, "50" },
      { ParameterKey.Scanner_SkipComment, "T" },
      { ParameterKey.Scanner_SkipDual, "T" },
      { ParameterKey.Scanner_MatchKeyWord, "T" },
      { ParameterKey.Scanner_NumOfSkipChar, "0" },
      { ParameterKey.UIAThresholdColor, System.Drawing.Color.Red.ToArgb().ToString() },
      { ParameterKey.UIAGoalCostColor, System.Drawing.Color.RoyalBlue.ToArgb().ToString() },
      { ParameterKey.UIAGoalCPUColor, System.Drawing.Color.SeaGreen.ToArgb().ToString() },
      { ParameterKey.UIAGoalIOColor, System.Drawing.Color.DarkOrange.ToArgb().ToString() },
      { ParameterKey.UIAGoalTimeColor, System.Drawing.Color.MediumPurple.ToArgb().ToString() }
    };

    /// <summary>
    /// A value with the label it is shown under; only Value is stored.
    /// </summary>
    public class RadProp_Generic<T>
    {
      public RadProp_Generic(string aLabel, T aValue)
      {
        Label = aLabel;
        Value = aValue;
      }

      public string Label { get; set; }
      public T Value { get; set; }
    }

    public static string SettingsFolder
    {
      get
      {
        string lFolder = Environment.GetEnvironmentVariable(SettingsFolderVariable);
        return string.IsNullOrEmpty(lFolder) ? Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "OptimizeIndexes") : lFolder;
      }
    }

    public static string SettingsFile
    {
      get { return Path.Combine(SettingsFolder, cFileName); }
    }

    public static string GetDefault(ParameterKey aKey)
    {
      string lValue;
      return FDefaults.TryGetValue(aKey, out lValue) ? lValue : null;
    }

    /// <summary>
    /// Reads the settings file again; a missing or unreadable file gives empty settings.
    /// </summary>
    public static void Load()
    {
      lock (FLock)
      {
        FDocument = null;
        try
        {
          if (File.Exists(SettingsFile))
          {
            FDocument = XDocument.Load(SettingsFile);
          }
        }
        catch (Exception)
        {
          FDocument = null;
        }
        if (FDocument == null || FDocument.Root == null)
        {
          FDocument = new XDocument(new XElement("Settings"));
        }
      }
    }

    private static XElement FindItem(string aSection, string aName, bool aCreate)
    {
      if (FDocument == null)
      {
        Load();
      }
      XElement lSection = FDocument.Root.Elements("Section").FirstOrDefault(s => (string)s.Attribute("Name") == aSection);
      if (lSection == null && aCreate)
      {
        lSection = new XElement("Section", new XAttribute("Name", aSection));
        FDocument.Root.Add(lSection);
      }
      XElement lItem = lSection == null ? null : lSection.Elements("Item").FirstOrDefault(i => (string)i.Attribute("Name") == aName);
      if (lItem == null && aCreate)
      {
        lItem = new XElement("Item", new XAttribute("Name", aName));
        lSection.Add(lItem);
      }
      return lItem;
    }

    private static void Save()
    {
      Directory.CreateDirectory(SettingsFolder);
      string lTemp = SettingsFile + ".tmp";
      FDocument.Save(lTemp);
      if (File.Exists(SettingsFile))
      {
        File.Delete(SettingsFile);
      }
      File.Move(lTemp, SettingsFile);
    }

    /// <summary>
    /// One attribute of a stored item ("Value" for plain values); null when not stored.
    /// </summary>
    public static string GetValue(string aSection, string aName, string aAttribute = "Value")
    {
      lock (FLock)
      {
        XElement lItem = FindItem(aSection, aName, false);
        return lItem == null ? null : (string)lItem.Attribute(aAttribute);
      }
    }

    /// <summary>
    /// Stores attribute/value pairs on an item and saves the file; a null value removes that attribute.
    /// </summary>
    public static void SetValues(string aSection, string aName, params string[] aAttributeValuePairs)
    {
      lock (FLock)
      {
        XElement lItem = FindItem(aSection, aName, true);
        for (int i = 0; i + 1 < aAttributeValuePairs.Length; i += 2)
        {
          lItem.SetAttributeValue(aAttributeValuePairs[i], aAttributeValuePairs[i + 1]);
        }
        Save();
      }
    }

    public static void SetValue(string aSection, string aName, string aValue)
    {
      SetValues(aSection, aName, "Value", aValue);
    }

    /// <summary>
    /// The names of a section's items, in the order they were first stored.
    /// </summary>
    public static List<string> GetNames(string aSection)
    {
      lock (FLock)
      {
        if (FDocument == null)
        {
          Load();
        }
        return FDocument.Root.Elements("Section").Where(s => (string)s.Attribute("Name") == aSection).Elements("Item").Select(i => (string)i.Attribute("Name")).ToList();
      }
    }
  }
}
