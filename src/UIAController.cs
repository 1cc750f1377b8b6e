/*
 * A single controller instance passes index-optimization ("UIA") commands between the Windows UI
 * and one engine object. It turns each command into an XML command string and runs it in one of
 * two ways. Short requests go through ProcessUIRequest, which calls ExecuteInEngine and parses the
 * replies at once. Long-running work goes through ProcessUIRequest_Dispatcher into dispatcher
 * queues chosen per set. Engine replies return through ProcessEngineRequest, which sorts each
 * reply by message type and spreads the fields of the returned Set across several UI controls with
 * ExecuteInUI. The per-set queue router, the single engine created by ProcessCreateActualCOM and
 * the FDetach flag are shared by both paths.
 */
using Quest.Tuning.Common;
using Quest.Tuning.Common.Business;
using Quest.Tuning.Common.Business.CollectUserStatistics;
using Quest.Tuning.Common.Business.DebugLog;
using Quest.Tuning.Common.DebugLog;
using Quest.Tuning.Oracle.Common;
using Quest.Tuning.Oracle.ConnectionPoolWrapper;
using Quest.Tuning.Oracle.SQLWorkload;
using Quest.Tuning.SQLWorkload;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using rcUIA = Quest.Tuning.Oracle.UIA.rcUIA;

namespace Quest.Tuning.Oracle.UIA
{
    /// <summary>
    /// Overrides the Process* hooks of TWinBaseController. The constructor is private, so instances
    /// come only from GetInstance.
    /// </summary>
    class UIAController : TWinBaseController
    {
        /// <summary>
        /// SingleSetProgress reads this flag. While it is true, SQL counters, search time, error
        /// message and table count are not pushed to the UI, but ID, name, state, run mode and
        /// connection profile still are.
        /// </summary>
        private bool FDetach = false;      //when GUI processing is temporary suspended, and will get latest from engine later
       
        /// <summary>
        /// Holds the one-element array that ProcessCreateActualCOM returns. ProcessGetEngineQueue
        /// returns index 0, which points into this array.
        /// </summary>
        private TSQLTuningBaseCOMWrapper[] UIAEngineObject;
        /// <summary>
        /// The same UIAEngine object as the only element of UIAEngineObject.
        /// </summary>
        private UIAEngine CurrentUIAEngine = null;

        /// <summary>
        /// Queue count given to the base constructor. PerSetDQueues gets AddDispatcherQueue as a
        /// delegate, and its choices are returned from ProcessGetDispatcherQueue.
        /// </summary>
        const int NumDispatcherQueue = 1;

        /// <summary>
        /// Maps a set ID and a command to a dispatcher queue index. Created in the constructor.
        /// </summary>
        private PerSetDQueues FPerSetDQueues = null;

        private static UIAController FInstance = null;

        /// <summary>
        /// Creates the controller on the first call. Every later call returns that same instance
        /// and ignores the aExecuteInUI argument it is given.
        /// </summary>
        public static UIAController GetInstance(TExecuteInUI tExecuteInUI)
        {
            FInstance = FInstance ?? new UIAController(tExecuteInUI);
            return FInstance;
        }

        /// <summary>
        /// Registers under the IDForUIAUI location with NumDispatcherQueue queues.
        /// </summary>
        private UIAController(TExecuteInUI aExecuteInUI) : base(TMessageLocation.IDForUIAUI, aExecuteInUI, UIAController.NumDispatcherQueue)
        {
            // The form profile check from TConnectionManager becomes the dispatcher's profile
            // check.
            SetDispatcherProfileCheckDelegate(TConnectionManager.FormCheckProfile);
            FPerSetDQueues = new PerSetDQueues(AddDispatcherQueue);
        }

        #region Thread pool queue assignment

        /// <summary>
        /// virtual method which should be implemented in each instance to return which thread the message should be sent to
        /// </summary>
        /// <param name="aMessage"></param>
        /// <returns></returns>
        public override int ProcessGetDispatcherQueue(object aCommand, object aContext)
        {
            // A UIA command whose context is a UniqueID goes to a queue chosen from that ID and
            // the command. A UIA command with any other context, or a non-UIA command, goes to the
            // common queue index.
            if (TOracleCommonUtil.IsCommand<UIACommand>(aCommand))
            {
                UniqueID aIdContext = aContext as UniqueID;
                UIACommand command = TOracleCommonUtil.ExtractCommand<UIACommand>(aCommand);

                if (aIdContext != null)
                    return FPerSetDQueues.ChooseDQueue(aIdContext.ID, command);
                else
                    return PerSetDQueues.CommonDQueueIdx;
            } else
                return PerSetDQueues.CommonDQueueIdx;
        }

        /// <summary>
        /// virtual method which should be implemented in each instance to return which engine the message should be sent to
        /// </summary>
        /// <param name="aMessage"></param>
        /// <param name="aEngineList"></param>
        /// <returns></returns>
        public override int ProcessGetEngineQueue(object aCommand, TSQLTuningBaseCOMWrapper[] aEngineList)
        {
            // Only one engine is ever created, so every command goes to engine index 0.
            return 0;
        }
        #endregion

        #region Create engine object
        public override TSQLTuningBaseCOMWrapper[] ProcessCreateActualCOM()
        {
            // Builds a new engine and a new one-element array on every call, replacing both
            // fields.
            CurrentUIAEngine = new UIAEngine();
            UIAEngineObject = new TSQLTuningBaseCOMWrapper[] { CurrentUIAEngine };
            return UIAEngineObject;
        }
        #endregion

        #region Command/Message Processing
        /// <summary>
        /// Returns the XML command for aCommand, or an empty string for non-UIA commands. For the
        /// Set and LoadSetList branches it also returns an empty string when aGetXMLType is not
        /// fortransfer.
        /// </summary>
        public override string ProcessGetXML(object aCommand, object aMessage, TGetXMLType aGetXMLType)
        {
            string rtn = "";

            if (TOracleCommonUtil.IsCommand<UIACommand>(aCommand))
            {
                UIACommand command = TOracleCommonUtil.ExtractCommand<UIACommand>(aCommand);

                switch (command)
                {
                    // These four commands share the default label. So every command without its
                    // own case, not only these, casts aMessage to Set, and that cast requires a
                    // Set or null.
                    case UIACommand.NewSet:
                    case UIACommand.ModifyCollectCriteria:
                    case UIACommand.ModifySetName:
                    case UIACommand.DeleteSet:
                    default:
                        if (aGetXMLType == TGetXMLType.fortransfer)
                        {
                            rtn = AttachtoXMLCommand(command, string.Format("<Sets>{0}</Sets>", UIAXML.Write((Set)aMessage)));
                        }
                        break;
                    case UIACommand.LoadSetList:
                        if (aGetXMLType == TGetXMLType.fortransfer)
                        {
                            // Only a boxed true selects "Clean". False, null or any non-bool
                            // message gives "Normal". For example, true yields
                            // <Sets><Set><Values>Clean</Values></Set></Sets> inside the Command
                            // element.
                            bool cleanMode = false;
                            if (aMessage is bool)
                                cleanMode = (bool)aMessage;
                            if (cleanMode)
                                rtn = AttachtoXMLCommand(command, string.Format("<Sets><Set><Values>{0}</Values></Set></Sets>", "Clean"));
                            else
                                rtn = AttachtoXMLCommand(command, string.Format("<Sets><Set><Values>{0}</Values></Set></Sets>", "Normal"));
                        }
                        break;
                    // Unlike the cases above, this one and the two below build the XML whatever
                    // aGetXMLType is.
                    case UIACommand.GetDayWorkload:
                        rtn = AttachtoXMLCommand(command, string.Format("<Sets>{0}</Sets>", UIAXML.Write((Set)aMessage)));
                        break;
                    case UIACommand.GetSGAGraph:
                        // SGA graph and AWR summary arguments are wrapped in an extra Set element.
                        // The Set case above writes the Set's own XML directly inside Sets.
                        rtn = AttachtoXMLCommand(command, string.Format("<Sets><Set>{0}</Set></Sets>",
                                                                        SQLWorkloadOracleCommon.Write((SGAGraphArgument)aMessage)));
                        break;
                    case UIACommand.GetAWRSummary:
                        rtn = AttachtoXMLCommand(command, string.Format("<Sets><Set>{0}</Set></Sets>",
                                                                        SQLWorkloadOracleCommon.Write((CriteriaValueList)aMessage)));
                        break;
                }
            }
            return rtn;
        }

        /// <summary>
        /// Both outputs are always null, so no pre-processing command is produced. The extracted
        /// command is not used.
        /// </summary>
        public override void ProcessGetPreProcInfo(object aCommand, object aMessage, out object aPreCommand, out object aPreMessage)
        {
            aPreCommand = null;
            aPreMessage = null;

            if (TOracleCommonUtil.IsCommand<UIACommand>(aCommand))
            {
                TOracleCommonUtil.ExtractCommand<UIACommand>(aCommand);
            }
        }

        public override void ProcessHandlePrePrcess(object aCommand, object aMessage, object aMsgRtn)
        {
        }

        /// <summary>
        /// Synchronous path. It serializes the input for the command, runs it in the engine, and
        /// returns null if any reply is an error. Otherwise it parses the replies into a result
        /// that depends on the command. A non-UIA command also gives null.
        /// </summary>
        public override object ProcessUIRequest(object aCommand, object aMessage)
        {
            if (TOracleCommonUtil.IsCommand<UIACommand>(aCommand))
            {
                string str = "";
                UIACommand command = TOracleCommonUtil.ExtractCommand<UIACommand>(aCommand);
                // Null when aMessage is not a Set. The default serialization and the Modify*
                // updates below use it.
                Set anInputSet = (aMessage as Set);

                //Determine the input structure
                switch (command)
                {
                    case UIACommand.GetCriteriaValueList:
                    case UIACommand.GetCriteriaKeyValueList:
                        // Both criteria commands send the same CriteriaValueList body. They differ
                        // only in how the reply is read.
                        str = string.Format("<Sets><Set>{0}</Set></Sets>", SQLWorkloadOracleCommon.Write((CriteriaValueList)aMessage));
                        break;
                    case UIACommand.DeleteSet:
                        // Here DeleteSet expects a List<Set>; the as-cast gives null for any other
                        // message type. The result is used without a surrounding Sets element.
                        str = UIAXML.Write(aMessage as List<Set>);
                        break;
                    case UIACommand.IgnoreSQLs:
                        str = string.Format("<Sets>{0}</Sets>", UIAXML.Write((IgnoreSQLs)aMessage));
                        break;
                    case UIACommand.UIReady:
                        // UIReady sends an empty body, so the Command element has no content.
                        str = string.Empty;
                        break;
                    case UIACommand.LoadSetList:
                        bool cleanMode = false;
                        if (aMessage is bool)
                            cleanMode = (bool)aMessage;
                        // Same Clean/Normal choice as in ProcessGetXML: only a boxed true gives
                        // "Clean".
                        if (cleanMode)
                            str = string.Format("<Sets><Set><Values>{0}</Values></Set></Sets>", "Clean");
                        else
                            str = string.Format("<Sets><Set><Values>{0}</Values></Set></Sets>", "Normal");
                        break;
                    default:
                        str = string.Format("<Sets>{0}</Sets>", UIAXML.Write(anInputSet));
                        break;
                }

                //----------------------------------------------------------------------------
                List<string> aXMLReturnList = ExecuteInEngine(command, aMessage, AttachtoXMLCommand(command, str));
                // One error reply makes the whole call return null, even if other replies
                // succeeded.
                foreach (string aXMLReturn in aXMLReturnList)
                {
                    System.Exception aError = IsErrorMessage(aXMLReturn);
                    if (aError != null)
                    {
                        switch (command)
                        {
                            // A failed NewSet is logged and shown in a message box. Criteria and
                            // tablespace failures go to HandleException. Every other command fails
                            // with no report and only the null return.
                            case UIACommand.NewSet:
                                TLogMessage.SendError(LogCategory.DttUIAOracle, aError.Message);
                                Quest.Tuning.MessageBox.ShowMessage.Error(String.Format(rcUIA.FailedToCreateASQLWorkload0, aError.Message), MessageBoxButtons.OK);
                                break;
                            case UIACommand.GetCriteriaValueList:
                            case UIACommand.GetCriteriaKeyValueList:
                            case UIACommand.GetTablespaceList:
                                TLogMessage.HandleException(LogCategory.DttUIAOracle, aError);
                                break;
                        }

                        return null;
                    }
                }

                switch (command)
                {
                    // Both Modify commands push the UI update from the input Set, not from the
                    // reply. Then break reaches the final return null.
                    case UIACommand.ModifyCollectCriteria:
                        UpdateSetState(anInputSet);
                        break;
                    case UIACommand.ModifySetName:
                        UpdateSetName(anInputSet);
                        break;
                    case UIACommand.GetCriteriaValueList:
                        {
                            CriteriaValueList anOutputList;
                            // Single-result commands read only the first reply.
                            UIAXML.ReadValues(aXMLReturnList[0], out anOutputList);
                            return anOutputList;
                        }
                    case UIACommand.GetCriteriaKeyValueList:
                        {
                            CriteriaValueList kvList;
                            SQLWorkloadOracleCommon.ReadKeyValues(aXMLReturnList[0], out kvList);
                            return kvList;
                        }
                    case UIACommand.UIReady:
                        {
                            int rtn;
                            UIAXML.ReadUIReady(aXMLReturnList[0], out rtn);
                            // Returns the status read from the reply as a boxed int.
                            return rtn;
                        }
                    case UIACommand.GetDDL:
                        {
                            string ddl;
                            SQLWorkloadOracleCommon.ReadDDL(aXMLReturnList[0], out ddl);
                            return ddl;
                        }
                    case UIACommand.GetTablespaceList:
                        {
                            List<string> ret;
                            SQLWorkloadOracleCommon.ReadTablespaces(aXMLReturnList[0], out ret);
                            return ret;
                        }
                    case UIACommand.LoadSetList:
                        // Merges the sets from every reply and skips replies that parse to null.
                        // It then sends each set's ID to the Desc control before returning the
                        // merged list.
                        List<Set> anSetListRtn = new List<Set>();
                        foreach (string str2 in aXMLReturnList)
                        {
                            List<Set> setList;
                            UIAXML.Read(str2, out setList);
                            if (setList != null)
                            {
                                anSetListRtn.AddRange(setList);
                            }
                        }
                        foreach (Set set in anSetListRtn)
                        {
                            UpdateSetID(set);
                        }
                        return anSetListRtn;
                    default:
                        {
                            // Every other command treats each reply as one Set. Each non-null Set
                            // is added to the result and pushed through the same helpers as
                            // SingleSetProgress. Unlike there, nothing is gated by FDetach, and
                            // the table count is not sent.
                            List<Set> aSetListRtn = new List<Set>();
                            foreach (string aXMLStr in aXMLReturnList)
                            {
                                Set aSet;
                                UIAXML.Read(aXMLStr, out aSet);
                                if (aSet != null)
                                {
                                    aSetListRtn.Add(aSet);
                                    UpdateSetID(aSet);
                                    UpdateSetName(aSet);
                                    UpdateSetState(aSet);
                                    UpdateSetRunMode(aSet);
                                    UpdateSetConnectionProfile(aSet);
                                    UpdateSQLCounters(aSet);
                                    UpdateSearchTime(aSet);
                                    UpdateErrorMessage(aSet);
                                }
                            }
                            return aSetListRtn;
                        }
                }
            }
            return null;
        }
        #endregion

        #region Phase I.        // TUIAControl.UIAction into TUIAController.UIAction
        /// <summary>
        /// Asynchronous path. It queues the command in a dispatcher, or hands it to another
        /// controller at once, and always returns null.
        /// </summary>
        public override object ProcessUIRequest_Dispatcher(object aCommand, object aMessage)
        {
            if (TOracleCommonUtil.IsCommand<UIACommand>(aCommand))
            {
               UIACommand command = TOracleCommonUtil.ExtractCommand<UIACommand>(aCommand);
               Set anInputSet = (aMessage as Set);
                switch (command)
                {
                    case UIACommand.StartCollect:
                    case UIACommand.Scan:
                        {
                            // Scan and StartCollect push the set's connection profile to the UI
                            // before queueing, so anInputSet must be a Set.
                            UpdateSetConnectionProfile(anInputSet);
                            // Queues one command and message under one empty caller name. The
                            // engine's answers come back later through ProcessEngineRequest.
                            ExecuteInDispatcher(new string[]{""},
                                              new object[] { aCommand },
                                              new object[] { aMessage });
                            break;
                        }
                    case UIACommand.StartIndex:
                        // StartIndex does the same as Scan and StartCollect: profile update first,
                        // then queue.
                        UpdateSetConnectionProfile(anInputSet);
                        ExecuteInDispatcher(new string[] { "" },
                                          new object[] { aCommand },
                                          new object[] { aMessage });
                        break;
                    case UIACommand.Pause:
                        // Pause is not queued. It goes to AbortAndReturn. ProcessAbortRequest
                        // below handles Pause by marking for abort the dispatchers whose context
                        // Set has the paused set's ID.
                        AbortAndReturn(aCommand, aMessage);
                        break;
                    case UIACommand.WorkflowToAnalyzeImpact:
                        {
                            // The three workflow hand-offs record a usage event first. They then
                            // pass the message straight to the target controller.
                            // WorkflowToInspector and OpenLab record no event.
                            ProcessUsageStatisticsCollection(aCommand, aMessage);
                            ExecuteInControllerImmediately(TMessageLocation.IDForPlanAIController, WorkflowControllerCommandType.RAPtoAIControllerSet, aMessage);
                            break;
                        }
                    case UIACommand.OpenLab:
                        ExecuteInControllerImmediately(TMessageLocation.IDForMainController, WorkflowControllerCommandType.OpenLab, null);
                        break;
                    case UIACommand.WorkflowToSQLLab:
                        {
                            ProcessUsageStatisticsCollection(aCommand, aMessage);
                            ExecuteInControllerImmediately(TMessageLocation.IDForSQLLabController, WorkflowControllerCommandType.SpecifyCurrentSet, aMessage);
                            break;
                        }
                    case UIACommand.WorkflowToQueue:
                        {
                            ProcessUsageStatisticsCollection(aCommand, aMessage);
                            ExecuteInControllerImmediately(TMessageLocation.IDForQueueController, WorkflowControllerCommandType.SpecifySet, aMessage);
                            break;
                        }
                    case UIACommand.WorkflowToInspector:
                        {
                            ExecuteInControllerImmediately(TMessageLocation.IDFormInspector, WorkflowControllerCommandType.LoadSet, aMessage);
                            break;
                        }
                    // These commands share the default label with any unlisted command, and all of
                    // them are queued the same way.
                    case UIACommand.StartSchedule:
                    case UIACommand.SchedulerStartIndex:
                    case UIACommand.GetTablespaceList:
                    case UIACommand.SaveGenUserData:
                    case UIACommand.LoadGenUserData:
                    default:
                        ExecuteInDispatcher(new string[] { "" },
                                          new object[] { aCommand },
                                          new object[] { aMessage });
                        break;
                }
            }

            return null;
        }

        /// <summary>
        /// [in UI thread]
        /// aCommand is UIACommand.Linkup
        /// aMessage is an array of two object elements, both elements are List type
        ///      TCommandWithCallerID list
        ///      TCommandWithCallerID type which has UIACommand as actionCommand, and each element inside is UIACommand command
        /// </summary>
        /// <param name="aCommand"></param>
        /// <param name="aMessage"></param>
        /// <returns></returns>
        public override object ProcessUIRequest_DispatcherLinkup(object aCommand, object aMessage)
        {
            if (TOracleCommonUtil.IsCommand<UIACommand>(aCommand))
            {
                UIACommand command = TOracleCommonUtil.ExtractCommand<UIACommand>(aCommand);
                if (command == UIACommand.Linkup)
                {
                    // Anything that is not an object array, or a command other than Linkup, does
                    // nothing and returns null.
                    if (aMessage != null && aMessage is object[])
                    {
                        List<string> aCallerIDList = (List<string>)((object[])aMessage)[0];
                        List<string> aMsgStrList = (List<string>)((object[])aMessage)[2];

                        List<object> aCMDToSentList = new List<object>();
                        List<UIACommand> aCMDList = (List<UIACommand>)((object[])aMessage)[1];
                        List<Set> aSetList = new List<Set>();

                        // The command and XML lists are walked by the same index, so the XML list
                        // needs at least as many entries as there are commands.
                        for (int i = 0; i < aCMDList.Count; i++)
                        {
                            UIACommand acmd = aCMDList[i];
                            object aUserControl = null;     //according to UIACommand, find out the right callName to object UserControlID passed.

                            switch (acmd)
                            {
                                case UIACommand.Scan:
                                case UIACommand.StartCollect:
                                    // Collect-type commands go to the Collect control. Both index
                                    // commands go to the Process control, and each parses its XML
                                    // into a Set.
                                    aUserControl = UIAControl.Collect;      // "collect step";
                                    Set aSetScan;
                                    UIAXML.Read(aMsgStrList[i], out aSetScan);
                                    aSetList.Add(aSetScan);
                                    break;
                                case UIACommand.StartIndex:
                                    aUserControl = UIAControl.Process;      // "process step";
                                    Set setSetStartIndex;
                                    UIAXML.Read(aMsgStrList[i], out setSetStartIndex);
                                    aSetList.Add(setSetStartIndex);
                                    break;
                                case UIACommand.SchedulerStartIndex:
                                    aUserControl = UIAControl.Process;      // "process step";
                                    Set setSetSchedulerStartIndex;
                                    UIAXML.Read(aMsgStrList[i], out setSetSchedulerStartIndex);
                                    aSetList.Add(setSetSchedulerStartIndex);
                                    break;
                                default:
                                    // A null placeholder keeps aSetList aligned by index with
                                    // aCMDToSentList for commands that carry no Set.
                                    aSetList.Add(null);
                                    break;
                            }
                            aCMDToSentList.Add(new TCommandWithCallerID(acmd, aUserControl));
                        }
                        // One caller list with one empty name. The commands, the parsed sets and
                        // the original XML strings are passed as parallel arrays.
                        string[][] callernameLists = new string[][] { new string[] { "" } };
                        object[] cmdsToSend = aCMDToSentList.ToArray();
                        object[] msgsToSend = aSetList.ToArray();
                        string[] xmlReturnList = aMsgStrList.ToArray();
                        base.ExecuteInDispatcherLinkUp(callernameLists,
                                                  cmdsToSend,
                                                  msgsToSend,
                                                  xmlReturnList,
                                                  true);
                    }

                }
            }

            return null;
        }
        #endregion

        #region Phase II.       // TUIAEngine.UIAction into TUIAController.UIAction
        /// <summary>
        /// Sorts an engine reply into a ReturnType. A COM error message counts as ErrorReturn only
        /// if IsErrorMessage can load it, and otherwise as ContentReturn. Any type not listed gives
        /// NoReturn. outError holds the loaded error or null.
        /// </summary>
        private ReturnType GetMessageType(string aMessageReturn, out System.Exception outError)
        {
            outError = null;

            TMessageType aType = Quest.Tuning.Common.TXMLOperator.getMessageType(aMessageReturn);
            switch (aType)
            {
                case TMessageType.IDOfCOMErrorMessage:
                    {
                        outError = IsErrorMessage(aMessageReturn);
                        if (outError == null)
                            return ReturnType.ContentReturn;
                        else
                            return ReturnType.ErrorReturn;
                    }
                case TMessageType.IDOfSoftFilterWarning:
                    return ReturnType.WarningReturn;
                case TMessageType.IDOfAbortMessage:
                    return ReturnType.AbortResultReturn;
                case TMessageType.IDOfPauseMessage:
                    return ReturnType.PauseReturn;
                default:
                    return ReturnType.NoReturn;
            }
        }

        /// <summary>
        /// Callback for engine replies. It always returns an empty string. UIA commands are routed
        /// by reply type. Other commands are read as a reperform status.
        /// </summary>
        public override string ProcessEngineRequest(object aCommand, object aMessageSent, string aMessageReturn)
        {
            string str = "";

            if (TOracleCommonUtil.IsCommand<UIACommand>(aCommand))
            {
                UIACommand UIAction = TOracleCommonUtil.ExtractCommand<UIACommand>(aCommand);
                // A direct cast, so a UIA command arriving here must be a TCommandWithCallerID.
                // The original control ID is carried into every UI message below.
                object UIAUserControl = ((TCommandWithCallerID)aCommand).UserControlID;

                #region Determine ReturnType from aMessageReturn
                System.Exception outError;
                ReturnType msgType = GetMessageType(aMessageReturn, out outError);
                #endregion

                switch (msgType)
                {
                    case ReturnType.ContentReturn:
                        // Snapshot-type replies and set-list replies have their own readers. Every
                        // other content reply is parsed as one Set's progress.
                        switch (UIAction)
                        {
                            case UIACommand.GetDayWorkload:
                            case UIACommand.GetAWRSummary:
                            case UIACommand.GetSGAGraph:
                                GetDayWorkloadReturnContent(UIAction, msgType, UIAUserControl, aMessageSent, aMessageReturn);
                                break;
                            case UIACommand.LoadSetList:
                                LoadSetListReturnContent(UIAction, msgType, UIAUserControl, aMessageSent, aMessageReturn);
                                break;
                            default:
                                SingleSetProgress(UIAction, msgType, UIAUserControl, aMessageSent, aMessageReturn);
                                break;
                        }
                        break;
                    case ReturnType.ErrorReturn:
                        // On error the Tab control first focuses the set that was sent. Then the
                        // error header goes to the original control.
                        ExecuteInUI(new TCommandWithCallerID(ControllerAction.FocusSet, UIAControl.Tab), aMessageSent);
                        NonContentProgressUsualCase(UIAction, msgType, UIAUserControl, aMessageSent);
                        break;
                    case ReturnType.AbortResultReturn:
                    // Abort, pause and warning replies send only the header and the sent message.
                    // A NoReturn reply matches no case and sends nothing.
                    case ReturnType.PauseReturn:
                    case ReturnType.WarningReturn:
                        NonContentProgressUsualCase(UIAction, msgType, UIAUserControl, aMessageSent);
                        break;
                }
            }
            else
            {
                //special for reperform
                int rtn = -1;
                // Only a status equal to PreSQLSelection has an effect. It asks the Desc control
                // to prepare the UI and link up, and passes it the raw reply.
                UIAXML.ReadStatusId(aMessageReturn, out rtn);
                if (rtn == (int)UIAStatus.PreSQLSelection)
                {
                    ExecuteInUI(new TCommandWithCallerID(ControllerAction.PrepareUIAndLinkUpEngine, UIAControl.Desc),
                                aMessageReturn);
                }
            }
            return str;
        }

        private void NonContentProgressUsualCase(UIACommand aUIAction, ReturnType type, object controlID, object aMessageSent)
        {
            // The sent message, not a reply, is the payload, because non-content replies carry no
            // Set.
            ExecuteInUI(CommandReturnHeader(aUIAction, type, controlID, aMessageSent), aMessageSent);
        }

        /// <summary>
        /// If the reply does not parse to a Set, nothing is sent. Otherwise identity fields are
        /// always pushed and detail fields only while FDetach is false. Then the result header goes
        /// out.
        /// </summary>
        private void SingleSetProgress(UIACommand aCommand, ReturnType type, object aControlID, object aMessageSent, string aMessageReturn)
        {
            Set anSet;
            UIAXML.Read(aMessageReturn, out anSet);
            if (anSet != null)
            {
                //each aspect must be updated for every progress
                UpdateSetID(anSet);
                UpdateSetName(anSet);
                UpdateSetState(anSet);
                UpdateSetRunMode(anSet);
                UpdateSetConnectionProfile(anSet);

                if (!FDetach)
                {
                    UpdateSQLCounters(anSet);
                    UpdateSearchTime(anSet);
                    UpdateErrorMessage(anSet);
                    UpdateNumberOfTableToRecommendIndexes(anSet);
                }

                switch (aCommand)
                {
                    case UIACommand.StartCollect:
                    case UIACommand.Resume:
                    case UIACommand.StartIndex:
                    case UIACommand.StartSchedule:
                    case UIACommand.SchedulerStartIndex:
                        // Long-running commands send their result to both the Collect and Process
                        // controls, whatever the original control was. Other commands go only to
                        // the original control.
                        UIAMainContent(aCommand, type, aControlID, aMessageSent, anSet);
                        break;
                    default:
                        ExecuteInUI(CommandReturnHeader(aCommand, type, aControlID, aMessageSent), anSet);
                        break;
                }
            }
        }

        #region UpdateUI In small bites
        /// <summary>
        /// Each UpdateSet* helper sends only when its field holds a value. So a reply without that
        /// field leaves those controls unmessaged. Here a null Name sends nothing, and a non-null
        /// one goes to three controls.
        /// </summary>
        private void UpdateSetName(Set aSet)
        {
            if (aSet.Name != null)
            {
                ExecuteInUI(new TCommandWithCallerID(ControllerAction.UpdateSetName, UIAControl.Tab), aSet);
                ExecuteInUI(new TCommandWithCallerID(ControllerAction.UpdateSetName, UIAControl.CollectCriteria), aSet);
                ExecuteInUI(new TCommandWithCallerID(ControllerAction.UpdateSetName, UIAControl.Desc), aSet);
            }
        }
        private void UpdateSetState(Set aSet)
        {
            // SetState.None is treated as no state. Any other state goes to six controls.
            if (aSet.State != SetState.None)
            {
                ExecuteInUI(new TCommandWithCallerID(ControllerAction.UpdateSetState, UIAControl.Tab), aSet);
                ExecuteInUI(new TCommandWithCallerID(ControllerAction.UpdateSetState, UIAControl.CollectCriteria), aSet);
                ExecuteInUI(new TCommandWithCallerID(ControllerAction.UpdateSetState, UIAControl.Collect), aSet);
                ExecuteInUI(new TCommandWithCallerID(ControllerAction.UpdateSetState, UIAControl.Process), aSet);
                ExecuteInUI(new TCommandWithCallerID(ControllerAction.UpdateSetState, UIAControl.SetList), aSet);
                ExecuteInUI(new TCommandWithCallerID(ControllerAction.UpdateSetState, UIAControl.Desc), aSet);
            }
        }
        private void UpdateSetRunMode(Set aSet)
        {
            // RunMode.None sends nothing. Other modes go to Desc, Collect and Process.
            if (aSet.RunMode != RunMode.None)
            {
                ExecuteInUI(new TCommandWithCallerID(ControllerAction.UpdateSetRunMode, UIAControl.Desc), aSet);
                ExecuteInUI(new TCommandWithCallerID(ControllerAction.UpdateSetRunMode, UIAControl.Collect), aSet);
                ExecuteInUI(new TCommandWithCallerID(ControllerAction.UpdateSetRunMode, UIAControl.Process), aSet);
            }
        }
        private void UpdateSetID(Set aSet)
        {
            // Sends the ID string itself, not the Set, and only to Desc. A null or empty ID sends
            // nothing.
            if (!String.IsNullOrEmpty(aSet.ID))
            {
                ExecuteInUI(new TCommandWithCallerID(ControllerAction.UpdateSetID, UIAControl.Desc), aSet.ID);
            }
        }

        private void UpdateSetConnectionProfile(Set aSet)
        {
            // A non-null profile goes to the MainMid and SetList controls.
            if (aSet.ConnectionProfile != null)
            {
                ExecuteInUI(new TCommandWithCallerID(ControllerAction.UpdateConnectionProfile, UIAControl.MainMid), aSet);
                ExecuteInUI(new TCommandWithCallerID(ControllerAction.UpdateConnectionProfile, UIAControl.SetList), aSet);
            }
        }

        private void UpdateNumberOfTableToRecommendIndexes(Set aSet)
        {
            // Only a positive count is sent, so zero or a negative value leaves MainMid
            // unmessaged.
            if (aSet.NumberOfTableToRecommendIndexes > 0)
            {
                ExecuteInUI(new TCommandWithCallerID(ControllerAction.UpdateNumOfTable, UIAControl.MainMid), aSet);
            }
        }

        private void UpdateSQLCounters(Set aSet)
        {
            // A non-null counters object goes to Process, Desc and SetList.
            if (aSet.SQLCounters != null)
            {
                ExecuteInUI(new TCommandWithCallerID(ControllerAction.UpdateSQLCounters, UIAControl.Process), aSet);
                ExecuteInUI(new TCommandWithCallerID(ControllerAction.UpdateSQLCounters, UIAControl.Desc), aSet);
                ExecuteInUI(new TCommandWithCallerID(ControllerAction.UpdateSQLCounters, UIAControl.SetList), aSet);
            }
        }
        private void UpdateSearchTime(Set aSet)
        {
            // A non-null SearchDuration goes to Desc, Process and SetList.
            if (aSet.SearchDuration != null)
            {
                ExecuteInUI(new TCommandWithCallerID(ControllerAction.UpdateSearchTime, UIAControl.Desc), aSet);
                ExecuteInUI(new TCommandWithCallerID(ControllerAction.UpdateSearchTime, UIAControl.Process), aSet);
                ExecuteInUI(new TCommandWithCallerID(ControllerAction.UpdateSearchTime, UIAControl.SetList), aSet);
            }
        }
        private void UpdateErrorMessage(Set aSet)
        {
            // Only the Process control receives error messages.
            if (aSet.ErrorMessage != null)
            {
                ExecuteInUI(new TCommandWithCallerID(ControllerAction.UpdateErrorMessage, UIAControl.Process), aSet);
            }
        }

        #endregion
        #endregion

        //  F. Broadcast -- Nothing here
        #region Phase Broadcast
        public override object ProcessBroadcastRequest(object aCommand, object aMessage)
        {
            return null;
        }
        #endregion

        #region Progress/Complete/Abort/Pause Control
        /// <summary>
        /// called by controller's OnProgressHandle, for a controller to customize the way to deal specific event. 
        /// </summary>
        /// <param name="aCommand"></param>
        /// <param name="aMessage"></param>
        /// <param name="aXMLReturn"></param>
        /// <returns></returns>
        public override void ProcessOnProgressHandle(object aCommand, object aMessage, string aXMLReturn, Quest.Tuning.Common.Business.TActionInDispatcher DispatcherAction)
        {
        }
        /// <summary>
        /// called by controller's OnCompleteHandle, for a controller to customize the way to deal specific event.
        /// </summary>
        public override void ProcessOnCompleteHandle(ref object aCommand, ref object aMessage, string aXMLReturn, TActionInDispatcher DispatcherAction)
        {
            // For Pause both ref arguments are set to null, so the caller gets back a null command
            // and message. Every other command leaves them unchanged.
            if (TOracleCommonUtil.IsCommand<UIACommand>(aCommand))
            {
                // Reads ActionCommand through an as-cast to TCommandWithCallerID, so aCommand is
                // expected to be that type.
                UIACommand command = (UIACommand)(aCommand as TCommandWithCallerID).ActionCommand;
                switch (command)
                {
                    case UIACommand.Pause:
                        aCommand = null;
                        aMessage = null;
                        break;
                }
            }
        }

        /// <summary>
        /// For Pause it walks the dispatcher list and sets Action to Abort on each dispatcher whose
        /// context is a Set with the same ID as aMessage. For example, pausing set "A" with
        /// dispatcher contexts A, B and null marks only the first. Other commands change nothing.
        /// </summary>
        public override void ProcessAbortRequest(object aCommand, object aMessage, object aDispatcherList)
        {
            if (TOracleCommonUtil.IsCommand<UIACommand>(aCommand))
            {
                UIACommand command = (UIACommand)(aCommand as TCommandWithCallerID).ActionCommand;
                // aDispatcherList must be a List<ADispatcher>, and aMessage must be a Set, because
                // both are direct casts.
                List<ADispatcher> dispatcherList = (List<ADispatcher>)(aDispatcherList);
                Set aSet = (Set)aMessage;
                switch (command)
                {
                    case UIACommand.Pause:
                        Set aAbortSet = aSet;
                        foreach (ADispatcher aDispatcher in dispatcherList)
                        {
                            Set UIACMDSet = (aDispatcher.Context as Set);
                            if (UIACMDSet != null)
                            {
                                // ID is compared as a string by value. Dispatchers for other sets,
                                // and those without a Set context, keep their action.
                                if (aAbortSet.ID == UIACMDSet.ID)
                                    aDispatcher.Action = TActionInDispatcher.Abort;
                            }
                        }
                        break;
                }
            }
        }
        /// <summary>
        /// Pause requests are not handled here; Pause goes through the abort handling above.
        /// </summary>
        public override void ProcessPauseRequest(object aCommand, object aMessage, object aDispatcherList)
        {
        }

        /// <summary>
        /// Active tab updates and abort completion need no action in this controller.
        /// </summary>
        public override void ProcessUpdateActiveTab(string aXML) { }
        public override void ProcessAbortHandle(object aDispatcherList) { }
        #endregion

        #region Helper: single call -----------------------------------

        /// <summary>
        /// Returns the error object if the XML loads as a TNonDispatchCOMError, and null otherwise.
        /// Any reply that parses as such an error counts as a failure.
        /// </summary>
        private System.Exception IsErrorMessage(string aXML)
        {
            TNonDispatchCOMError anError = new TNonDispatchCOMError();
            if (anError.loadXML(aXML))
                return anError;
            else
                return null;
        }

        /// <summary>
        /// Wraps aXML verbatim in a Command element whose Name is the command's string from
        /// UIAString and whose Type is Oracle. For example, body "&lt;Sets/&gt;" gives &lt;Command
        /// Name="…" Type="Oracle"&gt;&lt;Sets/&gt;&lt;/Command&gt;. A non-UIA command yields an
        /// empty string.
        /// </summary>
        private string AttachtoXMLCommand(object aCommand, string aXML)
        {
            string aCommandString = "";
            if (TOracleCommonUtil.IsCommand<UIACommand>(aCommand))
            {
                UIACommand command = TOracleCommonUtil.ExtractCommand<UIACommand>(aCommand);
                aCommandString = string.Format("<Command Name=\"{0}\" Type=\"Oracle\">{1}</Command>",
                                               UIAString.From(command), aXML);
            }

            return aCommandString;
        }

        /// <summary>
        /// UIA control message header control
        /// </summary>
        /// <param name="aCommand"></param>
        /// <param name="aUIAType"></param>
        /// <param name="UIAUserControl"></param>
        /// <returns></returns>
        private TCommandWithCallerID CommandReturnHeader(UIACommand aCommand, ReturnType aType, object aControlID, object aMessageSent)
        {
            // The action is a CommandReturn that bundles the command, the reply type and the sent
            // message. The caller ID is the control that should receive it.
            return new TCommandWithCallerID(new CommandReturn(aCommand, aType, aMessageSent), aControlID);
        }

        /// <summary>
        /// Update callback:
        /// 1)initial load: TUIAController -> TTabManager (the mid content control) --> TUIASetList (side list) 
        /// </summary>
        /// <param name="aCommand"></param>
        /// <param name="aUIAType"></param>
        /// <param name="aControlID"></param>
        /// <param name="aMessageSent"></param>
        /// <param name="aMessageReturn"></param>
        private void LoadSetListReturnContent(UIACommand aCommand, ReturnType type, object aControlID, object aMessageSent, string aMessageReturn)
        {
            // Pushes every set's ID to Desc before sending the whole list to the original control.
            List<Set> anSetList;
            UIAXML.Read(aMessageReturn, out anSetList);
            foreach (Set set in anSetList)
            {
                UpdateSetID(set);
            }
            ExecuteInUI(CommandReturnHeader(aCommand, type, aControlID, aMessageSent), anSetList);
        }

        /// <summary>
        /// Update callback:
        /// 1)initial load: TUIAController -> TDiagramViewer (in mid content control) 
        /// </summary>
        /// <param name="aCommand"></param>
        /// <param name="aUIAType"></param>
        /// <param name="aControlID"></param>
        /// <param name="aMessageSent"></param>
        /// <param name="aMessageReturn"></param>
        private void GetDayWorkloadReturnContent(UIACommand aCommand, ReturnType type, object aControlID, object aMessageSent, string aMessageReturn)
        {
            // Day workload, AWR summary and SGA graph replies are all read as snapshot statistics
            // and sent as one list.
            List<Quest.Tuning.SQLWorkload.SnapshotStat> snaps;
            Quest.Tuning.SQLWorkload.SQLWorkloadXML.ReadSnapshots(aMessageReturn, out snaps);
            ExecuteInUI(CommandReturnHeader(aCommand, type, aControlID, aMessageSent), snaps);
        }
        #endregion


        #region Helper: general call -----------------------------------------

        /// <summary>
        /// aControlID is not used. Both run-step controls always receive the same header and Set.
        /// </summary>
        private void UIAMainContent(UIACommand aCommand, ReturnType type, object aControlID, object aMessageSent, Set aSet)
        {
            ExecuteInUI(CommandReturnHeader(aCommand, type, UIAControl.Collect, aMessageSent), aSet);
            ExecuteInUI(CommandReturnHeader(aCommand, type, UIAControl.Process, aMessageSent), aSet);
        }
        #endregion


        #region Usage Statistics Instrumentation
        /// <summary>
        /// Each of these helpers sends one feature event under the "OptimizeIndexes" feature, with
        /// its own description string.
        /// </summary>
        private void UsageStatistics_OptimizeIndexes_ScanCode_Clipboard()
        {
            UserStatisticsCollector.Instance.SendFeatureEvent(
                 "OptimizeIndexes",
                 "OptimizeIndexes ScanCode Clipboard");
        }
        private void UsageStatistics_OptimizeIndexes_ScanCode_DBObject()
        {
            UserStatisticsCollector.Instance.SendFeatureEvent(
                "OptimizeIndexes",
                "OptimizeIndexes ScanCode DBObject");
        }
        private void UsageStatistics_OptimizeIndexes_ScanCode_File()
        {
            UserStatisticsCollector.Instance.SendFeatureEvent(
                "OptimizeIndexes",
                "OptimizeIndexes ScanCode File");
        }
        private void UsageStatistics_Workflow_OptimizeIndexes_to_AnalyzeImpact()
        {
            UserStatisticsCollector.Instance.SendFeatureEvent(
                "OptimizeIndexes",
                "Workflow OptimizeIndexes to AnalyzeImpact");
        }
        private void UsageStatistics_Workflow_OptimizeIndexes_to_PlanControl()
        {
            UserStatisticsCollector.Instance.SendFeatureEvent(
                "OptimizeIndexes",
                "Workflow OptimizeIndexes to PlanControl");
        }
        private void UsageStatistics_Workflow_OptimizeIndexes_to_SQLRewrite()
        {
            UserStatisticsCollector.Instance.SendFeatureEvent(
                "OptimizeIndexes",
                "Workflow OptimizeIndexes to SQLRewrite");
        }
        private void UsageStatistics_Workflow_OptimizeIndexes_to_BatchOptimize()
        {
            UserStatisticsCollector.Instance.SendFeatureEvent(
                "OptimizeIndexes",
                "Workflow OptimizeIndexes to BatchOptimize");
        }
        private void UsageStatistics_MajorUse_OptimizeIndexes()
        {
            UserStatisticsCollector.Instance.SendFeatureEvent(
                "OptimizeIndexes",
                "MajorUse OptimizeIndexes");
        }
        private void UsageStatistics_OptimizeIndexes_ReuseOptimizeIndexesSession()
        {
            UserStatisticsCollector.Instance.SendFeatureEvent(
                "OptimizeIndexes",
                "OptimizeIndexes ReuseOptimizeIndexesSession");
        }
        private void UsageStatistics_OptimizeIndexes_Main_StartSchedule()
        {
            UserStatisticsCollector.Instance.SendFeatureEvent(
                "OptimizeIndexes",
                "Main OptimizeIndexes StartSchedule");
        }
        private void UsageStatistics_OptimizeIndexes_Main_StartIndexSearching()
        {
            UserStatisticsCollector.Instance.SendFeatureEvent(
                "OptimizeIndexes",
                "Main OptimizeIndexes StartIndexSearching");
        }
        private void UsageStatistics_OptimizeIndexes_SchedulerUpRunning()
        {
            UserStatisticsCollector.Instance.SendFeatureEvent(
                "OptimizeIndexes",
                "OptimizeIndexes SchedulerUpRunning");
        }

        /// <summary>
        /// Maps a command to zero, one or two usage events. Scan and WorkflowToSQLLab look at the
        /// message to choose the event. SetSchedule and StartIndex also send the major-use event.
        /// Commands that are not listed send nothing.
        /// </summary>
        public override void ProcessUsageStatisticsCollection(object aCommand, object aMessage)
        {
            if (TOracleCommonUtil.IsCommand<UIACommand>(aCommand))
            {
                UIACommand command = TOracleCommonUtil.ExtractCommand<UIACommand>(aCommand);
                Set anInputSet = (aMessage as Set);
                switch (command)
                {
                    case UIACommand.UIReady:
                    case UIACommand.Linkup:
                    case UIACommand.GetDDL:
                    case UIACommand.SchedulerStartIndex:
                        break;      // Do nothing.
                    case UIACommand.Scan:
                        // Scan needs aMessage to be a Set with ScanCriteria. Only Clipboard, File
                        // and DBObject scan types record an event.
                        switch (anInputSet.ScanCriteria.Type)
                        {
                            case ScanType.Clipboard: UsageStatistics_OptimizeIndexes_ScanCode_Clipboard(); break;
                            case ScanType.File: UsageStatistics_OptimizeIndexes_ScanCode_File(); break;
                            case ScanType.DBObject: UsageStatistics_OptimizeIndexes_ScanCode_DBObject(); break;
                            default: break;
                        }
                        break;
                    case UIACommand.WorkflowToAnalyzeImpact: UsageStatistics_Workflow_OptimizeIndexes_to_AnalyzeImpact(); break;
                    case UIACommand.WorkflowToSQLLab:
                        if (aMessage != null)
                        {
                            // A non-null message is cast to WFSSQLToLab. Tune records the SQL
                            // rewrite event, Plan records the plan control event, and other modes
                            // record nothing.
                            switch (((WFSSQLToLab)aMessage).Mode)
                            {
                                case LabMode.Tune: UsageStatistics_Workflow_OptimizeIndexes_to_SQLRewrite(); break;
                                case LabMode.Plan: UsageStatistics_Workflow_OptimizeIndexes_to_PlanControl(); break;
                                default: break;
                            }
                        }
                        break;
                    case UIACommand.WorkflowToQueue: UsageStatistics_Workflow_OptimizeIndexes_to_BatchOptimize(); break;
                    case UIACommand.StartSchedule: UsageStatistics_OptimizeIndexes_SchedulerUpRunning(); break;
                    case UIACommand.SetSchedule:
                        UsageStatistics_OptimizeIndexes_Main_StartSchedule();
                        UsageStatistics_MajorUse_OptimizeIndexes();
                        break;
                    case UIACommand.StartIndex:
                        UsageStatistics_OptimizeIndexes_Main_StartIndexSearching();
                        UsageStatistics_MajorUse_OptimizeIndexes();
                        break;
                    case UIACommand.ResetCollect: UsageStatistics_OptimizeIndexes_ReuseOptimizeIndexesSession(); break;
                }
            }
        }
        #endregion
    }
}
