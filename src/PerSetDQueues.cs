/*
 * Maps each set ID to three queue indexes, created lazily through the supplied delegate, and
 * routes a command to one of them. Collect commands, workload creation and loading, and all other
 * commands each get their own queue per set. DiscardDQ forgets a set, so its next command
 * allocates three fresh indexes.
 */
using Quest.Tuning.Common;
using System.Collections.Generic;

namespace Quest.Tuning.Oracle.UIA {
    internal class PerSetDQueues {
        public delegate int delegate_int_void();

        public static readonly int CommonDQueueIdx;
        private delegate_int_void FAddQueue;
        private Dictionary<string, PerSetDQueue> FDict = new Dictionary<string, PerSetDQueue>();

        public PerSetDQueues(delegate_int_void aAddQueueMethod) {
            FAddQueue = aAddQueueMethod;
        }

        internal int ChooseDQueue(string aSetID, UIACommand aCommand) {
            if (!FDict.ContainsKey(aSetID)) {
                // C# evaluates arguments left to right, so the first FAddQueue result becomes the
                // collect queue, the second the main queue and the third the other queue.
                FDict[aSetID] = new PerSetDQueue(FAddQueue(), FAddQueue(), FAddQueue());
            }
            return FDict[aSetID].ChooseDQueue(aCommand);
        }

        /// <summary>
        /// Only drops the mapping; a later command for the same ID calls FAddQueue three more
        /// times.
        /// </summary>
        internal void DiscardDQ(string aSetID) {
            if (FDict.ContainsKey(aSetID)) {
                FDict.Remove(aSetID);
            }
        }

        public override string ToString() {
            return FDict.Count.ToString();
        }

        private class PerSetDQueue {
            private int CollectDQueueIdx = -1, UIAMainDQueueIdx = -1, OtherDQueueIdx = -1;

            public PerSetDQueue(int aCollectIdx, int aUIAIdx, int aOtherIdx) {
                CollectDQueueIdx = aCollectIdx;
                UIAMainDQueueIdx = aUIAIdx;
                OtherDQueueIdx = aOtherIdx;
            }

            /// <summary>
            /// StartCollect and Resume go to the collect queue; any command not listed here or
            /// below falls to the other queue.
            /// </summary>
            internal int ChooseDQueue(UIACommand aCommand) {
                switch (aCommand) {
                    case UIACommand.StartCollect:
                    case UIACommand.Resume:
                        return CollectDQueueIdx;
                }

                if (aCommand == UIACommand.CreateWorkload ||
                    aCommand == UIACommand.LoadWorkload ||
                    aCommand == UIACommand.ReCreateWorkload) {
                    return UIAMainDQueueIdx;
                }

                return OtherDQueueIdx;
            }

            public override string ToString() {
                return CollectDQueueIdx + " " + UIAMainDQueueIdx + " " + OtherDQueueIdx;
            }
        }
    }
}
