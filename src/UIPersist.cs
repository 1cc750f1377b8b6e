/*
 * Groups UI state fields: the current tab and page per tab, the generation page selection, the
 * Oracle major version, chained commands and the progress graph setting.
 */
using Quest.Tuning.Oracle.Common;
using Quest.Tuning.SQLWorkload;
using System.Collections.Generic;

namespace Quest.Tuning.Oracle.UIA {

    public class UIPersist {
        /// <summary>for DropStepHelpAction</summary>
        public UIATab CurrentTab = UIATab.SQL;

        /// <summary>for DropStepHelpAction</summary>
        public Dictionary<UIATab, UIAPageMidLvl> CurrentPage = new Dictionary<UIATab, UIAPageMidLvl>();

        public Gen GenPageCurrentGen;

        public int OracleMajorVersion = TOracleCommon.DEFAULT_NUMBER;
        public string GenPageCurrentTab;

        /// <summary>
        /// A FIFO queue, so chained commands come out in the order they were added.
        /// </summary>
        public Queue<UIACommand> ChainCommand = new Queue<UIACommand>();

        /// <summary>for workload progress graph in status bar control</summary>
        public ProgressGraphSetting ProgressGraphSetting;
    }
}
