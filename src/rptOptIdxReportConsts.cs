/*
 * Report texts: a 0% default and three control names, each the constant's name with its first
 * letter lowercased.
 */
namespace Quest.Tuning.Oracle.UIA
{
    public static class rptOptIdxReportConsts
    { 
        public const string DefaultPcent = "0%";
        public const string LblForOracle = "lblForOracle";
        public const string LblSQLOptimizer = "lblSQLOptimizer";
        public const string PicSQLOptimizer = "picSQLOptimizer";
    }
}
