/*
 * Holds advanced option values as public fields with no logic; callers read and write them
 * directly.
 */
namespace Quest.Tuning.Oracle.UIA
{
    public class AdvancedOption
    {
        public int DWDegreePercent;
        public int MaxLenCompositeIndex;
        public int MaxNumIndex; 
        public bool AllowDropIndex;
        public bool IncludeDML;
        public bool FunctionalIndex;
        public BitmapProbabilityType BitmapProbabilityType;
    }
}
