/*
 * Holds a status word and format templates whose placeholders let Values, Set, Sets and Command
 * text nest inside one another.
 */
using System;

namespace Quest.Tuning.Oracle.UIA
{
    public static class UIAControllerConsts
    {
        public const string Normal = "Normal";
        public const string SetsSetValues0ValuesSetSets = "<Sets><Set><Values>{0}</Values></Set></Sets>";
        public const string Sets0Sets = "<Sets>{0}</Sets>";
        /// <summary>
        /// Format with {0} as the name and {1} as the body; for example, "UIAScan" and
        /// "&lt;Sets/&gt;" give &lt;Command Name="UIAScan"
        /// Type="Oracle"&gt;&lt;Sets/&gt;&lt;/Command&gt;.
        /// </summary>
        public const string CommandXML = "<Command Name=\"{0}\" Type=\"Oracle\">{1}</Command>";
    }
}
