/*
 * Exposes one shared instance that maps user-interface settings onto named parameters, which it
 * reads and writes through TConnectionManager using TParaBase.ParameterKey values. These settings
 * cover workload report section toggles, grid row freezing, colors, custom color text, plan image
 * mode, scan options and scanner switches. Every getter goes back to TConnectionManager on each
 * call instead of trusting its backing field, so the F-prefixed fields only hold the last value
 * this instance read or wrote. Booleans are stored as "T" or "F", integer colors as decimal text,
 * the image mode as its enum text, and strings unchanged. The scanner settings at the end are
 * read-only and return the typed value straight from TConnectionManager without touching any
 * field.
 */
using System;
using System.ComponentModel;
using Quest.Tuning.Common;
using Quest.Tuning.Preferences;
using Quest.Tuning.Oracle.ConnectionPoolWrapper;

namespace Quest.Tuning.Oracle.UIA
{
    public sealed class TParaUIA
    {
        /// <summary>
        /// The single instance, created when the class is first used. The private constructor
        /// blocks any other, so every caller shares the same backing fields below.
        /// </summary>
        public static readonly TParaUIA Instance = new TParaUIA();

        #region Field Definitions
        /// <summary>
        /// Label given to each RadProp_Generic that the image-mode getter builds. It is not the
        /// lookup key: the stored value lives under
        /// TParaBase.ParameterKey.UIAWorkloadReport_ImageModeSelectedValue.
        /// </summary>
        private const string cUIAWorkloadReport_ImageModeSelectedValue = "UIA - Image Mode Selected Value";
        /// <summary>
        /// Backing fields for the Boolean toggles. Each get or set of its property overwrites the
        /// field, and no getter returns it without first reloading it from TConnectionManager.
        /// </summary>
        private Boolean FUIAWorkloadReport_ShowWorkloadSummary;
        private Boolean FUIAWorkloadReport_ShowWorkloadInformation;
        private Boolean FUIAWorkloadReport_ShowRecommendedIndexes;
        private Boolean FUIAWorkloadReport_ShowIndexScripts;
        private Boolean FUIASummarySQLGridFreezeRows;
        private Boolean FUIASummaryIndexGridFreezeRows;
        private Boolean FUIAWorkloadReport_ShowImpactedSQL;
        private Boolean FUIAWorkloadReport_ShowImpactedSQLDetails_Stat ;
        private Boolean FUIAWorkloadReport_ShowImpactedSQLDetails_OtherStats;
        private Boolean FUIAWorkloadReport_ShowImpactedSQLDetails_SQLText;
        private Boolean FUIAWorkloadReport_ShowImpactedSQLDetails_ExplainPlans;
        /// <summary>
        /// Integer color fields. Each get refreshes them from GetIntParameterValue, and each set
        /// writes them back as decimal text.
        /// </summary>
        private int FUIAThresholdColor;
        private int FUIAGoalCostColor;
        private int FUIAGoalCPUColor;
        private int FUIAGoalIOColor;
        private int FUIAGoalTimeColor;
        /// <summary>
        /// Custom color strings. Unlike the Boolean and int fields, these also serve as the
        /// comparison point in their setters, which skip the write when the new value equals the
        /// field.
        /// </summary>
        private String FUIAThresholdCustomColor;                                    
        private String FUIAGoalCostCustomColor;                                     
        private String FUIAGoalCPUCustomColor;                                      
        private String FUIAGoalIOCustomColor;                                       
        private String FUIAGoalTimeCustomColor;                
        /// <summary>
        /// Holds the last image-mode wrapper. The getter replaces it with a freshly built object on
        /// every read, so a later read does not return the wrapper a caller passed to the setter.
        /// </summary>
        private TParaBase.RadProp_Generic<TPlanImageMode> FUIAWorkloadReport_ImageModeSelectedValue;
        /// <summary>
        /// Scan options text, handled like the custom colors: reloaded on get, and written only
        /// when the new value differs from this field.
        /// </summary>
        private String FUIAScanOptions;
        #endregion

        #region Constructor
        /// <summary>
        /// Private, so Instance is the only way to reach these settings.
        /// </summary>
        private TParaUIA()
        {
            Boolean _t = LicenseManager.UsageMode == LicenseUsageMode.Designtime;
        }
        #endregion

        #region Public Property Definitions

        #region UIAWorkloadReport_ImageModeSelectedValue
        /// <summary>
        /// Round-trips TPlanImageMode through its text form: the setter stores the enum value as
        /// text, and the getter parses it back into a new wrapper.
        /// </summary>
        public TParaBase.RadProp_Generic<TPlanImageMode> UIAWorkloadReport_ImageModeSelectedValue
        {
            set
            {
                FUIAWorkloadReport_ImageModeSelectedValue = value;
                // Only the enum part of the wrapper is saved, through ToString(). That gives the
                // member name, or the number for a value with no named member. The wrapper's label
                // is not stored.
                TConnectionManager.SetParameterValue(TParaBase.ParameterKey.UIAWorkloadReport_ImageModeSelectedValue, FUIAWorkloadReport_ImageModeSelectedValue.Value.ToString());
            }
            get
            {
                TPlanImageMode _currMode;

                // Enum.TryParse accepts a member name or a numeric string and is case-sensitive in
                // this overload. A missing, empty or unrecognised stored value fails the parse and
                // falls to the Default branch.
                if (Enum.TryParse(TConnectionManager.GetStrParameterValue(TParaBase.ParameterKey.UIAWorkloadReport_ImageModeSelectedValue), out _currMode))
                {
                    // A new wrapper is built on each read, pairing the constant label with the
                    // parsed mode.
                    FUIAWorkloadReport_ImageModeSelectedValue = new TParaBase.RadProp_Generic<TPlanImageMode>(cUIAWorkloadReport_ImageModeSelectedValue, _currMode);
                }
                else
                {
                    // Fallback when nothing usable is stored, so bad or absent data yields
                    // TPlanImageMode.Default instead of an exception.
                    FUIAWorkloadReport_ImageModeSelectedValue = new TParaBase.RadProp_Generic<TPlanImageMode>(cUIAWorkloadReport_ImageModeSelectedValue, TPlanImageMode.Default);
                }
                return FUIAWorkloadReport_ImageModeSelectedValue;
            }
        }
        #endregion

        #region UIAWorkloadReport_ShowWorkloadSummary
        /// <summary>
        /// Stores the flag as "T" or "F". The same pattern repeats for each Boolean property below,
        /// through the explain-plan flag.
        /// </summary>
        public Boolean UIAWorkloadReport_ShowWorkloadSummary
        {
            set
            {
                FUIAWorkloadReport_ShowWorkloadSummary = value;
                // Branches on the field just assigned, so the stored text always matches the value
                // passed in: true becomes "T" and false becomes "F".
                if (FUIAWorkloadReport_ShowWorkloadSummary)
                {
                    TConnectionManager.SetParameterValue(TParaBase.ParameterKey.UIAWorkloadReport_ShowWorkloadSummary, "T");
                }
                else
                {
                    TConnectionManager.SetParameterValue(TParaBase.ParameterKey.UIAWorkloadReport_ShowWorkloadSummary, "F");
                }
            }

            get
            {
                // Exact, case-sensitive comparison with "T". A stored "F", a lowercase "t", an
                // empty string or a missing (null) value all read as false, so an unset parameter
                // means the summary is not shown.
                if (TConnectionManager.GetStrParameterValue(TParaBase.ParameterKey.UIAWorkloadReport_ShowWorkloadSummary) == "T")
                {
                    FUIAWorkloadReport_ShowWorkloadSummary = true;
                }
                else
                {
                    FUIAWorkloadReport_ShowWorkloadSummary = false;
                }
                // Returns the value just reloaded from TConnectionManager, not whatever was last
                // assigned through the setter.
                return FUIAWorkloadReport_ShowWorkloadSummary;
            }
        }
        #endregion

        #region UIAWorkloadReport_ShowWorkloadInformation
        /// <summary>
        /// Uses the same "T"/"F" encoding under its own key. An unset parameter reads as false.
        /// </summary>
        public Boolean UIAWorkloadReport_ShowWorkloadInformation
        {
            set
            {
                FUIAWorkloadReport_ShowWorkloadInformation = value;
                if (FUIAWorkloadReport_ShowWorkloadInformation)
                {
                    TConnectionManager.SetParameterValue(TParaBase.ParameterKey.UIAWorkloadReport_ShowWorkloadInformation, "T");
                }
                else
                {
                    TConnectionManager.SetParameterValue(TParaBase.ParameterKey.UIAWorkloadReport_ShowWorkloadInformation, "F");
                }
            }

            get
            {
                // Any stored text other than exactly "T" yields false.
                if (TConnectionManager.GetStrParameterValue(TParaBase.ParameterKey.UIAWorkloadReport_ShowWorkloadInformation) == "T")
                {
                    FUIAWorkloadReport_ShowWorkloadInformation = true;
                }
                else
                {
                    FUIAWorkloadReport_ShowWorkloadInformation = false;
                }
                return FUIAWorkloadReport_ShowWorkloadInformation;
            }
        }
        #endregion

        #region UIAWorkloadReport_ShowRecommendedIndexes
        /// <summary>
        /// Uses the "T"/"F" encoding under UIAWorkloadReport_ShowRecommendedIndexes. It defaults to
        /// false when unset.
        /// </summary>
        public Boolean UIAWorkloadReport_ShowRecommendedIndexes
        {
            set
            {
                FUIAWorkloadReport_ShowRecommendedIndexes = value;
                if (FUIAWorkloadReport_ShowRecommendedIndexes)
                {
                    TConnectionManager.SetParameterValue(TParaBase.ParameterKey.UIAWorkloadReport_ShowRecommendedIndexes, "T");
                }
                else
                {
                    TConnectionManager.SetParameterValue(TParaBase.ParameterKey.UIAWorkloadReport_ShowRecommendedIndexes, "F");
                }
            }

            get
            {
                // Any stored text other than exactly "T", null included, reads as false.
                if (TConnectionManager.GetStrParameterValue(TParaBase.ParameterKey.UIAWorkloadReport_ShowRecommendedIndexes) == "T")
                {
                    FUIAWorkloadReport_ShowRecommendedIndexes = true;
                }
                else
                {
                    FUIAWorkloadReport_ShowRecommendedIndexes = false;
                }
                return FUIAWorkloadReport_ShowRecommendedIndexes;
            }
        }
        #endregion

        #region UIAWorkloadReport_ShowIndexScripts
        /// <summary>
        /// Uses the "T"/"F" encoding under UIAWorkloadReport_ShowIndexScripts. Setting it does not
        /// touch the recommended-indexes flag, because each toggle has its own key.
        /// </summary>
        public Boolean UIAWorkloadReport_ShowIndexScripts
        {
            set
            {
                FUIAWorkloadReport_ShowIndexScripts = value;
                if (FUIAWorkloadReport_ShowIndexScripts)
                {
                    TConnectionManager.SetParameterValue(TParaBase.ParameterKey.UIAWorkloadReport_ShowIndexScripts, "T");
                }
                else
                {
                    TConnectionManager.SetParameterValue(TParaBase.ParameterKey.UIAWorkloadReport_ShowIndexScripts, "F");
                }
            }

            get
            {
                // Any stored text other than exactly "T" reads as false.
                if (TConnectionManager.GetStrParameterValue(TParaBase.ParameterKey.UIAWorkloadReport_ShowIndexScripts) == "T")
                {
                    FUIAWorkloadReport_ShowIndexScripts = true;
                }
                else
                {
                    FUIAWorkloadReport_ShowIndexScripts = false;
                }
                return FUIAWorkloadReport_ShowIndexScripts;
            }
        }
        #endregion

        #region UIASummarySQLGridFreezeRows
        /// <summary>
        /// Grid flag stored with the same "T"/"F" text as the report toggles. Because it reads as
        /// false when unset, a fresh store starts with this option off.
        /// </summary>
        public Boolean UIASummarySQLGridFreezeRows
        {
            set
            {
                FUIASummarySQLGridFreezeRows = value;
                if (FUIASummarySQLGridFreezeRows)
                {
                    TConnectionManager.SetParameterValue(TParaBase.ParameterKey.UIASummarySQLGridFreezeRows, "T");
                }
                else
                {
                    TConnectionManager.SetParameterValue(TParaBase.ParameterKey.UIASummarySQLGridFreezeRows, "F");
                }
            }

            get
            {
                // Any stored text other than exactly "T" reads as false.
                if (TConnectionManager.GetStrParameterValue(TParaBase.ParameterKey.UIASummarySQLGridFreezeRows) == "T")
                {
                    FUIASummarySQLGridFreezeRows = true;
                }
                else
                {
                    FUIASummarySQLGridFreezeRows = false;
                }
                return FUIASummarySQLGridFreezeRows;
            }
        }
        #endregion

        #region UIASummaryIndexGridFreezeRows
        /// <summary>
        /// Index-grid counterpart of UIASummarySQLGridFreezeRows. It is kept under a separate key,
        /// so the two grids can differ.
        /// </summary>
        public Boolean UIASummaryIndexGridFreezeRows
        {
            set
            {
                FUIASummaryIndexGridFreezeRows = value;
                if (FUIASummaryIndexGridFreezeRows)
                {
                    TConnectionManager.SetParameterValue(TParaBase.ParameterKey.UIASummaryIndexGridFreezeRows, "T");
                }
                else
                {
                    TConnectionManager.SetParameterValue(TParaBase.ParameterKey.UIASummaryIndexGridFreezeRows, "F");
                }
            }

            get
            {
                // Any stored text other than exactly "T" reads as false.
                if (TConnectionManager.GetStrParameterValue(TParaBase.ParameterKey.UIASummaryIndexGridFreezeRows) == "T")
                {
                    FUIASummaryIndexGridFreezeRows = true;
                }
                else
                {
                    FUIASummaryIndexGridFreezeRows = false;
                }
                return FUIASummaryIndexGridFreezeRows;
            }
        }
        #endregion

        #region UIAWorkloadReport_ShowImpactedSQL
        /// <summary>
        /// Uses the "T"/"F" encoding under UIAWorkloadReport_ShowImpactedSQL. The detail flags that
        /// follow are stored independently of it; nothing here ties them together.
        /// </summary>
        public Boolean UIAWorkloadReport_ShowImpactedSQL
        {
            set
            {
                FUIAWorkloadReport_ShowImpactedSQL = value;
                if (FUIAWorkloadReport_ShowImpactedSQL)
                {
                    TConnectionManager.SetParameterValue(TParaBase.ParameterKey.UIAWorkloadReport_ShowImpactedSQL, "T");
                }
                else
                {
                    TConnectionManager.SetParameterValue(TParaBase.ParameterKey.UIAWorkloadReport_ShowImpactedSQL, "F");
                }
            }

            get
            {
                // Any stored text other than exactly "T" reads as false.
                if (TConnectionManager.GetStrParameterValue(TParaBase.ParameterKey.UIAWorkloadReport_ShowImpactedSQL) == "T")
                {
                    FUIAWorkloadReport_ShowImpactedSQL = true;
                }
                else
                {
                    FUIAWorkloadReport_ShowImpactedSQL = false;
                }
                return FUIAWorkloadReport_ShowImpactedSQL;
            }
        }
        #endregion

        #region UIAWorkloadReport_ShowImpactedSQLDetails_Stat
        /// <summary>
        /// Uses the same "T"/"F" encoding as the other report toggles, under its own key.
        /// </summary>
        public Boolean UIAWorkloadReport_ShowImpactedSQLDetails_Stat
        {
            set
            {
                FUIAWorkloadReport_ShowImpactedSQLDetails_Stat = value;
                if (FUIAWorkloadReport_ShowImpactedSQLDetails_Stat)
                {
                    TConnectionManager.SetParameterValue(TParaBase.ParameterKey.UIAWorkloadReport_ShowImpactedSQLDetails_Stat, "T");
                }
                else
                {
                    TConnectionManager.SetParameterValue(TParaBase.ParameterKey.UIAWorkloadReport_ShowImpactedSQLDetails_Stat, "F");
                }
            }

            get
            {
                // Any stored text other than exactly "T" reads as false.
                if (TConnectionManager.GetStrParameterValue(TParaBase.ParameterKey.UIAWorkloadReport_ShowImpactedSQLDetails_Stat) == "T")
                {
                    FUIAWorkloadReport_ShowImpactedSQLDetails_Stat = true;
                }
                else
                {
                    FUIAWorkloadReport_ShowImpactedSQLDetails_Stat = false;
                }
                return FUIAWorkloadReport_ShowImpactedSQLDetails_Stat;
            }
        }
        #endregion

        #region UIAWorkloadReport_ShowImpactedSQLDetails_OtherStats
        /// <summary>
        /// Uses the same "T"/"F" encoding as the other report toggles, under its own key.
        /// </summary>
        public Boolean UIAWorkloadReport_ShowImpactedSQLDetails_OtherStats
        {
            set
            {
                FUIAWorkloadReport_ShowImpactedSQLDetails_OtherStats = value;
                if (FUIAWorkloadReport_ShowImpactedSQLDetails_OtherStats)
                {
                    TConnectionManager.SetParameterValue(TParaBase.ParameterKey.UIAWorkloadReport_ShowImpactedSQLDetails_OtherStats, "T");
                }
                else
                {
                    TConnectionManager.SetParameterValue(TParaBase.ParameterKey.UIAWorkloadReport_ShowImpactedSQLDetails_OtherStats, "F");
                }
            }

            get
            {
                // Any stored text other than exactly "T" reads as false.
                if (TConnectionManager.GetStrParameterValue(TParaBase.ParameterKey.UIAWorkloadReport_ShowImpactedSQLDetails_OtherStats) == "T")
                {
                    FUIAWorkloadReport_ShowImpactedSQLDetails_OtherStats = true;
                }
                else
                {
                    FUIAWorkloadReport_ShowImpactedSQLDetails_OtherStats = false;
                }
                return FUIAWorkloadReport_ShowImpactedSQLDetails_OtherStats;
            }
        }
        #endregion

        #region UIAWorkloadReport_ShowImpactedSQLDetails_SQLText
        /// <summary>
        /// Uses the same "T"/"F" encoding as the other report toggles, under its own key.
        /// </summary>
        public Boolean UIAWorkloadReport_ShowImpactedSQLDetails_SQLText
        {
            set
            {
                FUIAWorkloadReport_ShowImpactedSQLDetails_SQLText = value;
                if (FUIAWorkloadReport_ShowImpactedSQLDetails_SQLText)
                {
                    TConnectionManager.SetParameterValue(TParaBase.ParameterKey.UIAWorkloadReport_ShowImpactedSQLDetails_SQLText, "T");
                }
                else
                {
                    TConnectionManager.SetParameterValue(TParaBase.ParameterKey.UIAWorkloadReport_ShowImpactedSQLDetails_SQLText, "F");
                }
            }

            get
            {
                // Any stored text other than exactly "T" reads as false.
                if (TConnectionManager.GetStrParameterValue(TParaBase.ParameterKey.UIAWorkloadReport_ShowImpactedSQLDetails_SQLText) == "T")
                {
                    FUIAWorkloadReport_ShowImpactedSQLDetails_SQLText = true;
                }
                else
                {
                    FUIAWorkloadReport_ShowImpactedSQLDetails_SQLText = false;
                }
                return FUIAWorkloadReport_ShowImpactedSQLDetails_SQLText;
            }
        }
        #endregion

        #region UIAWorkloadReport_ShowImpactedSQLDetails_ExplainPlan
            /// <summary>
            /// The property name ends in ExplainPlan, while its field and parameter key end in
            /// ExplainPlans. Callers use the singular name, and the store uses the plural key.
            /// </summary>
            public Boolean UIAWorkloadReport_ShowImpactedSQLDetails_ExplainPlan
            {
                set
                {
                    FUIAWorkloadReport_ShowImpactedSQLDetails_ExplainPlans = value;
                    if (FUIAWorkloadReport_ShowImpactedSQLDetails_ExplainPlans)
                    {
                        // Writes under the ExplainPlans key, the same key the getter reads below,
                        // so set and get stay paired.
                        TConnectionManager.SetParameterValue(TParaBase.ParameterKey.UIAWorkloadReport_ShowImpactedSQLDetails_ExplainPlans, "T");
                    }
                    else
                    {
                        TConnectionManager.SetParameterValue(TParaBase.ParameterKey.UIAWorkloadReport_ShowImpactedSQLDetails_ExplainPlans, "F");
                    }
                }

                get
                {
                    // Any stored text other than exactly "T" reads as false.
                    if (TConnectionManager.GetStrParameterValue(TParaBase.ParameterKey.UIAWorkloadReport_ShowImpactedSQLDetails_ExplainPlans) == "T")
                    {
                        FUIAWorkloadReport_ShowImpactedSQLDetails_ExplainPlans = true;
                    }
                    else
                    {
                        FUIAWorkloadReport_ShowImpactedSQLDetails_ExplainPlans = false;
                    }
                    return FUIAWorkloadReport_ShowImpactedSQLDetails_ExplainPlans;
                }
            }
            #endregion
        
            #region UIAThresholdColor
        /// <summary>
        /// Reads come back typed through GetIntParameterValue, and writes go out as text. For
        /// example, setting 255 stores "255".
        /// </summary>
        public int UIAThresholdColor
        {
            get
            {
                // Refreshes the field before returning, so the result reflects the stored value
                // rather than the last set.
                FUIAThresholdColor = TConnectionManager.GetIntParameterValue(TParaBase.ParameterKey.UIAThresholdColor);
                return FUIAThresholdColor;
            }
            set
            {
                FUIAThresholdColor = value;
                // Writes value.ToString(); the field holds the same number at this point.
                TConnectionManager.SetParameterValue(TParaBase.ParameterKey.UIAThresholdColor, value.ToString());
            }
        }
        #endregion

        #region UIAGoalCostColor
        /// <summary>
        /// Uses the same int-to-text pattern as UIAThresholdColor, under UIAGoalCostColor.
        /// </summary>
        public int UIAGoalCostColor
        {
            get
            {
                FUIAGoalCostColor = TConnectionManager.GetIntParameterValue(TParaBase.ParameterKey.UIAGoalCostColor);
                return FUIAGoalCostColor;
            }
            set
            {
                FUIAGoalCostColor = value;
                TConnectionManager.SetParameterValue(TParaBase.ParameterKey.UIAGoalCostColor, value.ToString());
            }
        }
        #endregion

        #region UIAGoalCPUColor
        /// <summary>
        /// Uses the same int-to-text pattern, under UIAGoalCPUColor.
        /// </summary>
        public int UIAGoalCPUColor
        {
            get
            {
               FUIAGoalCPUColor = TConnectionManager.GetIntParameterValue(TParaBase.ParameterKey.UIAGoalCPUColor);
                return FUIAGoalCPUColor;
            }
            set
            {
                FUIAGoalCPUColor = value;
                TConnectionManager.SetParameterValue(TParaBase.ParameterKey.UIAGoalCPUColor, value.ToString());
            }
        }
        #endregion

        #region UIAGoalIOColor
        /// <summary>
        /// Uses the same int-to-text pattern, under UIAGoalIOColor.
        /// </summary>
        public int UIAGoalIOColor
        {
            get
            {
                FUIAGoalIOColor = TConnectionManager.GetIntParameterValue(TParaBase.ParameterKey.UIAGoalIOColor);
                return FUIAGoalIOColor;
            }
            set
            {
                FUIAGoalIOColor = value;
                TConnectionManager.SetParameterValue(TParaBase.ParameterKey.UIAGoalIOColor, value.ToString());
            }
        }
        #endregion

        #region UIAGoalTimeColor
        /// <summary>
        /// Uses the same int-to-text pattern, under UIAGoalTimeColor.
        /// </summary>
        public int UIAGoalTimeColor
        {
            get
            {
                 FUIAGoalTimeColor = TConnectionManager.GetIntParameterValue(TParaBase.ParameterKey.UIAGoalTimeColor);
                return FUIAGoalTimeColor;
            }
            set
            {
                FUIAGoalTimeColor = value;
                TConnectionManager.SetParameterValue(TParaBase.ParameterKey.UIAGoalTimeColor, value.ToString());
            }
        }
        #endregion

        #region UIAThresholdCustomColor
                                                                                    
/// <summary>
/// Custom color text passes through unchanged in both directions. This class does no parsing or
/// validation, so the format is whatever callers supply.
/// </summary>
public String UIAThresholdCustomColor
{
    get
    {
        FUIAThresholdCustomColor = TConnectionManager.GetStrParameterValue(TParaBase.ParameterKey.UIAThresholdCustomColor);
        return FUIAThresholdCustomColor;
    }
    set
    {
        // Writes only when value differs from the field, which holds what this instance last read
        // or wrote. String != compares by value and is case-sensitive, so "A" and "a" differ, and
        // so do null and the empty string.
        if (FUIAThresholdCustomColor != value)
        {
        FUIAThresholdCustomColor = value;

        TConnectionManager.SetParameterValue(TParaBase.ParameterKey.UIAThresholdCustomColor, value);
        }
    }
}
#endregion

#region UIAGoalCostCustomColor
    
/// <summary>
/// Same pass-through and skip-if-unchanged pattern as UIAThresholdCustomColor.
/// </summary>
public String UIAGoalCostCustomColor
{
    get
    {
        FUIAGoalCostCustomColor = TConnectionManager.GetStrParameterValue(TParaBase.ParameterKey.UIAGoalCostCustomColor);
        return FUIAGoalCostCustomColor;
    }
    set
    {
        // Compares against the cached field, not a fresh read. Assigning the value most recently
        // returned by the getter produces no SetParameterValue call.
        if (FUIAGoalCostCustomColor != value)
        {
        FUIAGoalCostCustomColor = value;

        TConnectionManager.SetParameterValue(TParaBase.ParameterKey.UIAGoalCostCustomColor, value);
        }
    }
}
#endregion

#region UIAGoalCPUCustomColor
    
/// <summary>
/// Same pass-through and skip-if-unchanged pattern, under UIAGoalCPUCustomColor.
/// </summary>
public String UIAGoalCPUCustomColor
{
    get
    {
        FUIAGoalCPUCustomColor = TConnectionManager.GetStrParameterValue(TParaBase.ParameterKey.UIAGoalCPUCustomColor);
        return FUIAGoalCPUCustomColor;
    }
    set
    {
        // Skips the write when value equals the cached field.
        if (FUIAGoalCPUCustomColor != value)
        {
        FUIAGoalCPUCustomColor = value;

        TConnectionManager.SetParameterValue(TParaBase.ParameterKey.UIAGoalCPUCustomColor, value);
        }
    }
}
#endregion

#region UIAGoalIOCustomColor
    
/// <summary>
/// Same pass-through and skip-if-unchanged pattern, under UIAGoalIOCustomColor.
/// </summary>
public String UIAGoalIOCustomColor
{
    get
    {
        FUIAGoalIOCustomColor = TConnectionManager.GetStrParameterValue(TParaBase.ParameterKey.UIAGoalIOCustomColor);
        return FUIAGoalIOCustomColor;
    }
    set
    {
        // Skips the write when value equals the cached field.
        if (FUIAGoalIOCustomColor != value)
        {
        FUIAGoalIOCustomColor = value;

        TConnectionManager.SetParameterValue(TParaBase.ParameterKey.UIAGoalIOCustomColor, value);
        }
    }
}
#endregion

#region UIAGoalTimeCustomColor
                                                                                   
/// <summary>
/// Same pass-through and skip-if-unchanged pattern, under UIAGoalTimeCustomColor.
/// </summary>
public String UIAGoalTimeCustomColor
{
    get
    {
        FUIAGoalTimeCustomColor = TConnectionManager.GetStrParameterValue(TParaBase.ParameterKey.UIAGoalTimeCustomColor);
        return FUIAGoalTimeCustomColor;
    }
    set
    {
        // Skips the write when value equals the cached field.
        if (FUIAGoalTimeCustomColor != value)
        {
        FUIAGoalTimeCustomColor = value;

        TConnectionManager.SetParameterValue(TParaBase.ParameterKey.UIAGoalTimeCustomColor, value);
        }
    }
}
#endregion

        #region UIAScanOptions
    /// <summary>
    /// Scan options text, stored and returned unchanged. Any meaning inside the string is left to
    /// its callers.
    /// </summary>
    public String UIAScanOptions
    {
        get
        {
            // Reloading here also updates the field that the setter compares against.
            FUIAScanOptions = TConnectionManager.GetStrParameterValue(TParaBase.ParameterKey.UIAScanOptions);
            
            return FUIAScanOptions;
        }
        set
        {
            // Writes only when the text differs from what this instance last read or wrote.
            if (FUIAScanOptions != value)
            {
                FUIAScanOptions = value;

                TConnectionManager.SetParameterValue(TParaBase.ParameterKey.UIAScanOptions, value);
            }
        }
    }
#endregion

        #region Scanner_SkipComment
        /// <summary>
        /// Read-only: no setter exists, so this class cannot change it. The text-to-bool conversion
        /// is done by GetBolParameterValue, not by the "T" comparison used above.
        /// </summary>
        public Boolean Scanner_SkipComment
        {
            get
            {
                return TConnectionManager.GetBolParameterValue(TParaBase.ParameterKey.Scanner_SkipComment);
            }
        }
        #endregion

        #region Scanner_SkipDual
        /// <summary>
        /// Read-only Boolean taken directly from GetBolParameterValue, with no backing field.
        /// </summary>
        public Boolean Scanner_SkipDual
        {
            get
            {
                return TConnectionManager.GetBolParameterValue(TParaBase.ParameterKey.Scanner_SkipDual);
            }
        }
        #endregion

        #region Scanner_MatchKeyWord
        /// <summary>
        /// Read-only Boolean taken directly from GetBolParameterValue, with no backing field.
        /// </summary>
        public Boolean Scanner_MatchKeyWord
        {
            get
            {
                return TConnectionManager.GetBolParameterValue(TParaBase.ParameterKey.Scanner_MatchKeyWord);
            }
        }
        #endregion

        #region Scanner_NumOfSkipChar
        /// <summary>
        /// Read-only integer taken directly from GetIntParameterValue. No range check is applied
        /// here.
        /// </summary>
        public int Scanner_NumOfSkipChar
        {
            get
            {
                return TConnectionManager.GetIntParameterValue(TParaBase.ParameterKey.Scanner_NumOfSkipChar);
            }
        }
        #endregion

        #region Scanner_ContinChar
        /// <summary>
        /// Read-only text returned as stored. It is typed as a string, so it is not limited to one
        /// character.
        /// </summary>
        public String Scanner_ContinChar
        {
            get
            {
                return TConnectionManager.GetStrParameterValue(TParaBase.ParameterKey.Scanner_ContinChar);
            }
        }
        #endregion

        #endregion
    }
}
