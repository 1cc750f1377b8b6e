/*
 * Three key strings, each with a value equal to its own name.
 */
namespace Quest.Tuning.Oracle.UIA
{
    public static class frmSecondConnectionSchemaConsts
    {
        public const string TempProfiles = "TempProfiles";
        public const string ParsingUser = "ParsingUser";
        public const string ParsingUser_Display = "ParsingUser_Display";
    }
}
