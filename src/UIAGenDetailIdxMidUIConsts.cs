/*
 * Holds uppercase column-key names, index keyword texts and a format template for extra column
 * names, all as literal strings.
 */
namespace Quest.Tuning.Oracle.UIA
{
    public static class UIAGenDetailIdxMidUIConsts
    {
        public const string BITMAP = "BITMAP";
        public const string NORMAL = "NORMAL";
        public const string UNIQUE = "UNIQUE";
        public const string NONUNIQUE = "NONUNIQUE";
        public const string INDEX_TYPE = "INDEX_TYPE";
        public const string TABLE_NAME = "TABLE_NAME";
        /// <summary>
        /// The leading space lets it be appended to a column name as is: "COL1" + DESC gives "COL1
        /// DESC", whereas ASC has no space.
        /// </summary>
        public const string DESC = " DESC";
        public const string ASC = "ASC";
        public const string COLUMN_NAME = "COLUMN_NAME";
        public const string INDEX_NAME = "INDEX_NAME";
        public const string OWNER = "OWNER";
        public const string SQLKeyList = "SQLKeyList";
        public const string SQLInfoList = "SQLInfoList";
        /// <summary>
        /// Format template: with {0} = "A" and {1} = 2 it yields "Unbound_A2".
        /// </summary>
        public const string ExtraColumnName = "Unbound_{0}{1}";
    }
}
