/*
 * Feeds usage and profiling statistics into the BICS application's statistic manager.
 * CrStatisticEventType keeps event types in a static table keyed by id. CrStatisticManager's
 * static fields create the types it uses, and when profiling is on its constructor seeds a handle
 * counter for each handle type. StartEvent, EndEvent and StartProfilingEvent wrap BICS events in
 * CrBicsStatisticEvent, or return a dummy or null when nothing is recorded. Application steps are
 * counted by nesting depth. StartSession opens the first step and writes the application type,
 * scenario and document name into it, and only End1stApplicationStep closes that step.
 */
using System;
using System.Collections.Generic;
using dramevel.ip.bi.pioneer.common;
using dramevel.ip.bi.pioneer.common.Configuration;
using dramevel.ip.bi.pioneer.common.models;
using dramevel.ip.bi.pioneer.common.statistic;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.core.models;

using java.lang;
using java.util;
            
using dramevel.ip.bi.pioneer.core.SortingEditor;
using static dramevel.ip.bi.bics.dataaccess.@base.constants.Sorting;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.command;
using dramevel.ip.bi.bics.dataaccess.consumer.selector;
using dramevel.ip.bi.bics.dataaccess.consumer.selector.command;
using dramevel.ip.bi.bics.dataaccess.@base.constants;



using dramevel.ip.bi.pioneer.core.views;
using System.Runtime.CompilerServices;

using app=dramevel.ip.bi.@base.application;
using application=dramevel.ip.bi.@base.application.statistic;
using String = System.String;
using Exception = System.Exception;


namespace dramevel.ip.bi.pioneer.core.statistic
{
    /// <summary>
    /// Pairs a BICS statistic event type with the plugin's event type base, which gets the same id.
    /// </summary>
    public class CrStatisticEventType : CoStatisticEventType
    {
        /// <summary>
        /// Static table of every event type made through Create, shared by all manager instances.
        /// </summary>
        private static Dictionary<int, CrStatisticEventType> mDic = new Dictionary<int, CrStatisticEventType>();
        private app.statistic.StatisticEventType mBicsEventType;

        public app.statistic.StatisticEventType BicsEventType
        {
            get { return mBicsEventType; }
        }
        
        private CrStatisticEventType(app.statistic.StatisticEventType iBicsEventType) : base(iBicsEventType.getEventId())
        {
            mBicsEventType = iBicsEventType;
        }
        /// <summary>
        /// Creating the same id twice throws ArgumentException from Dictionary.Add.
        /// </summary>
        public static CrStatisticEventType Create(int iEventId, string iText, app.statistic.StatisticHandleType iHandleType)
        {
            {
                app.statistic.StatisticEventType bicsEventType = app.statistic.StatisticEventType.create(iEventId, iText, iHandleType);
                CrStatisticEventType csEventType = new CrStatisticEventType(bicsEventType);
                mDic.Add(iEventId, csEventType);
                return csEventType;
            }
        }

        /// <summary>
        /// Returns null for an id that was never created.
        /// </summary>
        public static CrStatisticEventType GetEventType(int iEventId)
        {
            {
                CrStatisticEventType ret = null;
                mDic.TryGetValue(iEventId, out ret);
                return ret;
            }
        }

        /// <summary>
        /// Returns the dictionary's enumerator directly; the manager's constructor walks it with
        /// MoveNext.
        /// </summary>
        public static Dictionary<int, CrStatisticEventType>.Enumerator GetEnumerator()
        {
            return mDic.GetEnumerator();
        }
    }


    /// <summary>
    /// Returned when statistics are on but no BICS event could be started; EndEvent ignores it.
    /// </summary>
    public class CrDummyStatisticEvent : ICoStatisticEvent
    {
    }

    /// <summary>
    /// Wraps the BICS event so that EndEvent can hand it back to the BICS statistic manager.
    /// </summary>
    public class CrBicsStatisticEvent : ICoStatisticEvent
    {
        private application.IStatisticEvent mBicsEvent;
        public application.IStatisticEvent BicsEvent
        {
            get
            {
                return mBicsEvent;
            }
            
        }
        public CrBicsStatisticEvent(application.IStatisticEvent iEvent)
        {
            mBicsEvent = iEvent;
        }
    }

    public class CrStatisticManager : ICoStatisticManager
    {
        // APPLICATION types (Events):

        public static CrStatisticEventType NET_APPLICATION_TYPE = CrStatisticEventType.Create(20001, "Set Application type", application.StatisticHandleType.APPLICATION);
        /// <summary>
        /// These static initializers run before the constructor first reads
        /// mStaticHighestHandleNrDic. That order is what lets the constructor find their handle
        /// types in the table.
        /// </summary>
        public static CrStatisticEventType NET_SCENARIO_TYPE = CrStatisticEventType.Create(20002, "Set scenario type", application.StatisticHandleType.APPLICATION);
        public static CrStatisticEventType NET_DOCUMENT_ID = CrStatisticEventType.Create(20003, "Set document id", application.StatisticHandleType.APPLICATION);

        public static CrStatisticEventType APPLICATION_COMMAND = CrStatisticEventType.Create(20010, "Application Command", application.StatisticHandleType.APPLICATION);

        // DIALOG types (Events):

        public static CrStatisticEventType USER_AT_DIALOG = CrStatisticEventType.Create(20200, "User at dialog", application.StatisticHandleType.DIALOG);

        public const string NET_APPLICATION_TYPE_EXCEL = "AA EXCEL";
        public const string NET_APPLICATION_TYPE_PPT = "AA POWERPOINT";

        public string ApplicationType
        {
            get { return mApplicationType; }
            set { mApplicationType = value;}
        }

        public string ScenarioType
        {
            get { return mScenarioType; }
            // Set only while the scenario is still empty, so later assignments are ignored. For
            // example, setting "NEW" and then "OPEN QUERY" keeps "NEW".
            set { if (String.IsNullOrEmpty(mScenarioType)) { mScenarioType = value; } }
        }

        public string DocumentName
        {
            get { return mDocumentName; }
            // Same first-write-wins rule as ScenarioType.
            set { if (String.IsNullOrEmpty(mDocumentName)) { mDocumentName = value; } }
        }

        public const string NET_SCENARIO_TYPE_REFRESH = "REFRESH";

        public const string NET_SCENARIO_TYPE_NEW = "NEW";

        public const string NET_SCENARIO_TYPE_OPEN = "OPEN QUERY";

        public const string DOCUMENT_NAME_LOCAL = "";
        public const string DOCUMENT_NAME_BIP = "";

        CrConnectivityContext mConnectivityContext;

        private string mApplicationType = "";
        private string mScenarioType = "";
        private string mDocumentName = "";

        /// <summary>
        /// Start value per handle type, shared by all instances. The first manager created with
        /// profiling on fills it, and later managers copy it.
        /// </summary>
        static Dictionary<application.StatisticHandleType, int> mStaticHighestHandleNrDic = new Dictionary<application.StatisticHandleType, int>();

        /// <summary>
        /// This manager's highest handle number per handle type. StartEvent advances it, and
        /// closing a step resets every entry to 0.
        /// </summary>
        Dictionary<application.StatisticHandleType, int> mHighestHandleNrDic = new Dictionary<application.StatisticHandleType, int>();

        /// <summary>
        /// Nesting depth of StartApplicationStep calls. Only the first call opens a BICS step, and
        /// only the return to zero closes it.
        /// </summary>
        int mCountApplicationStep = 0;
        bool mApplicationStepIsOpen = false;
        /// <summary>
        /// True while the step opened by StartSession is open; it keeps EndApplicationStep from
        /// closing that step.
        /// </summary>
        bool mApplicationStepWasStartedByMe = false;
        bool mDoStatistics = false;

        /// <summary>
        /// UI text per BICS step index, written by SetTextForCurrentStep and read by
        /// GetTextForStep.
        /// </summary>
        Dictionary<int, string> mUiTextByStep = new Dictionary<int, string>();

        bool mStatisticSessionStarted = false;

        public virtual bool StatisticSessionStarted
        {
            get { return mStatisticSessionStarted; }
            set {mStatisticSessionStarted = value;}
        }

        /// <summary>
        /// Steps run when profiling is on or the configuration forces them, so TurnStatisticOff
        /// does not stop steps if AlwaysDoApplicationSteps is set. A new configuration object is
        /// created on every read.
        /// </summary>
        bool DoApplicationSteps {
            get{
                var utilRes = new UtilitiesConfiguration();
                return mDoStatistics || utilRes.AlwaysDoApplicationSteps.Value;
            }
          
        }

        public CrStatisticManager(CrConnectivityContext iConnectivityContext)
        {
            mConnectivityContext = iConnectivityContext;


            var utilRes = new UtilitiesConfiguration();
            
            // Without profiling the counters stay empty, and StartEvent never reads them because
            // it returns null first.
            mDoStatistics = utilRes.Profiling.Value;
            if (mDoStatistics)
            {

                // Later managers copy the shared table instead of walking the event type table
                // again.
                if (mStaticHighestHandleNrDic.Count > 0)
                {
                    foreach (KeyValuePair<application.StatisticHandleType, int> pair in mStaticHighestHandleNrDic)
                    {
                        mHighestHandleNrDic.Add(pair.Key, pair.Value);
                    }
                }
                else
                {
                    Dictionary<int, CrStatisticEventType>.Enumerator csEventTypeEnumer = CrStatisticEventType.GetEnumerator();
                    while (csEventTypeEnumer.MoveNext())
                    {
                        application.StatisticHandleType handleType = csEventTypeEnumer.Current.Value.BicsEventType.getHandleType();
                        // Several event types can share a handle type. For example, the four
                        // APPLICATION types give one APPLICATION entry, and each distinct handle
                        // type starts at 0.
                        if (!mStaticHighestHandleNrDic.ContainsKey(handleType))
                        {
                            mStaticHighestHandleNrDic.Add(handleType, 0);
                            mHighestHandleNrDic.Add(handleType, 0);
                        }
                    }
                }
            }
        }

        public void TurnStatisticOff()
        {
            mDoStatistics = false;
        }

        /// <summary>
        /// Returns null when statistics are off. Returns a CrDummyStatisticEvent when the type is
        /// unknown or no BICS application exists, and a wrapped BICS event otherwise. Callers pass
        /// the result to EndEvent.
        /// </summary>
        public virtual ICoStatisticEvent StartEvent(CoStatisticEventType iEventType, String iObjectName, bool iCreateNewHandle = true)
        {
            if (mDoStatistics)
            {

                CrStatisticEventType csEventType = null;
                // An exact CrStatisticEventType is used as is; any other type is looked up by its
                // id in the table.
                if (iEventType.GetType() == typeof(CrStatisticEventType))
                {
                    csEventType = (CrStatisticEventType)iEventType;
                }
                else
                {
                    csEventType = CrStatisticEventType.GetEventType(iEventType.EventId);
                }
                if (csEventType != null && mConnectivityContext.BicsApplication != null)
                {
                    application.StatisticHandleType iHandleType = csEventType.BicsEventType.getHandleType();
                    application.IStatisticManagerBase statisticManager = mConnectivityContext.BicsApplication.getStatisticManagerBase();
                    application.IStatisticEvent bicsEvent = statisticManager.startEvent(csEventType.BicsEventType);
                    if (iObjectName != null)
                    {
                        // The handle type must have been seeded in the constructor, or this
                        // indexer throws KeyNotFoundException.
                        int nObjectNameIndex = mHighestHandleNrDic[iHandleType];
                        application.IStatisticHandle statHandle = statisticManager.getApplicationStep().getHandle(iHandleType, nObjectNameIndex);
                        bicsEvent.setStatisticHandle(statHandle);
                        // Trace: with the counter at 0 and handle 0 unnamed, a call with "Q1"
                        // names handle 0. A second call with "Q2" finds a name, moves to handle 1,
                        // names it "Q2" and stores 1. With iCreateNewHandle false, the event stays
                        // on the named handle and its name is kept.
                        if (String.IsNullOrEmpty(statHandle.getObjectName()))
                        {
                            statHandle.setObjectName(iObjectName);
                        }
                        else if (iCreateNewHandle)
                        {
                            nObjectNameIndex++;
                            statHandle = statisticManager.getApplicationStep().getHandle(iHandleType, nObjectNameIndex);
                            bicsEvent.setStatisticHandle(statHandle);
                            statHandle.setObjectName(iObjectName);
                            mHighestHandleNrDic[iHandleType] = nObjectNameIndex;
                        }
                    }
                    return new CrBicsStatisticEvent(bicsEvent);
                }
                return new CrDummyStatisticEvent();
            }
            return null;
        }

        /// <summary>
        /// Records only while the current BICS application step exists and is not finished.
        /// Otherwise it returns a dummy, or null when statistics are off.
        /// </summary>
        public virtual ICoStatisticEvent StartProfilingEvent(String iText)
        {
            if (mDoStatistics)
            {
                {
                    var application = mConnectivityContext.BicsApplication;
                    if (application != null && application.getStatisticManager() != null && application.getStatisticManager().getApplicationStep() != null && !application.getStatisticManager().getApplicationStep().isFinished())
                    {
                        return new CrBicsStatisticEvent(application.getStatisticManagerBase().startProfilingEvent(iText));
                    }
                    return new CrDummyStatisticEvent();
                }
            }
            return null;
        }

        /// <summary>
        /// Events that are not BICS events, such as dummies or null, are ignored, as is every event
        /// once statistics are off.
        /// </summary>
        public virtual void EndEvent(ICoStatisticEvent iEvent)
        {
            if (mDoStatistics)
            {
                var application = mConnectivityContext.BicsApplication;
                if (application != null && iEvent is CrBicsStatisticEvent)
                {
                    CrBicsStatisticEvent bicsEvent = (CrBicsStatisticEvent)iEvent;
                    application.getStatisticManagerBase().endEvent(bicsEvent.BicsEvent);
                }
            }
        }

        public virtual void StartApplicationStep()
        {
            if (DoApplicationSteps)
            {
                var application = mConnectivityContext.BicsApplication;

                // The count rises even when there is no BICS application, so each call must be
                // matched by EndApplicationStep.
                mCountApplicationStep++;

                if (application != null && !mApplicationStepIsOpen)
                {
                    application.startApplicationStep();
                    mApplicationStepIsOpen = true;
                }
            }
        }

        public virtual void EndApplicationStep()
        {
            if (DoApplicationSteps)
            {
                var application = mConnectivityContext.BicsApplication;

                mCountApplicationStep--;
                // Clamped so that extra End calls cannot drive the depth negative and block the
                // next close.
                if (mCountApplicationStep < 0)
                {
                    mCountApplicationStep = 0;
                }
                // Example: Start, Start, End, End opens one step and closes it on the second End.
                // While StartSession's own step is open, nothing is closed here.
                if (application != null && mCountApplicationStep == 0 && !mApplicationStepWasStartedByMe)
                {
                    application.endApplicationStep();
                    mApplicationStepIsOpen = false;
                    // reset highest handle nr per type
                    List<application.StatisticHandleType> typeList = new List<application.StatisticHandleType>();
                    // Keys are copied to a list first, so the dictionary is not written while its
                    // key collection is being enumerated.
                    foreach (application.StatisticHandleType type in mHighestHandleNrDic.Keys)
                    {
                        typeList.Add(type);
                    }
                    foreach (application.StatisticHandleType type in typeList)
                    {
                        mHighestHandleNrDic[type] = 0;
                    }
                }
            }
        }

        /// <summary>
        /// Closes the step that StartSession opened. It clears the nesting count, the open flag and
        /// the handle counters, even if nested steps were still counted.
        /// </summary>
        public virtual void End1stApplicationStep()
        {
            if (DoApplicationSteps)
            {
                var application = mConnectivityContext.BicsApplication;

                if (application != null && mApplicationStepWasStartedByMe)
                {
                    application.endApplicationStep();
                    mCountApplicationStep = 0;
                    mApplicationStepIsOpen = false;
                    mApplicationStepWasStartedByMe = false;
                    // reset highest handle nr per type
                    List<application.StatisticHandleType> typeList = new List<application.StatisticHandleType>();
                    foreach (application.StatisticHandleType type in mHighestHandleNrDic.Keys)
                    {
                        typeList.Add(type);
                    }
                    foreach (application.StatisticHandleType type in typeList)
                    {
                        mHighestHandleNrDic[type] = 0;
                    }
                }
            }
        }

        /// <summary>
        /// Replaces any text already stored for the current step's index; the TryGetValue and
        /// Remove pair keeps Add from throwing on a duplicate key.
        /// </summary>
        public virtual void SetTextForCurrentStep(String iText)
        {
            if (DoApplicationSteps && mConnectivityContext.BicsApplication != null)
            {
                application.IStatisticApplicationStep applicationStep = mConnectivityContext.BicsApplication.getStatisticManagerBase().getApplicationStep();
                if (applicationStep != null)
                {
                    int nStepIndex = applicationStep.getIndex();
                    String overridenText = null;
                    if (mUiTextByStep.TryGetValue(nStepIndex, out overridenText))
                    {
                        mUiTextByStep.Remove(nStepIndex);
                    }
                    mUiTextByStep.Add(nStepIndex, iText);
                }
            }
        }

        /// <summary>
        /// Returns null for a step with no stored text.
        /// </summary>
        public String GetTextForStep(int iStepIndex)
        {
            String text = null;
            mUiTextByStep.TryGetValue(iStepIndex, out text);
            return text;
        }

        /// <summary>
        /// Opens a step only if the session has not started yet. It then writes the application
        /// type, scenario and document name as three events on handles 1, 2 and 3 of their handle
        /// types. BicsApplication must be set whenever steps are enabled.
        /// </summary>
        public virtual void StartSession()
        {
            if (DoApplicationSteps)
            {
                if (!mStatisticSessionStarted)
                {
                    StartApplicationStep();
                    // Marking the step as opened here makes EndApplicationStep leave it open; only
                    // End1stApplicationStep closes it.
                    mApplicationStepWasStartedByMe = true;
                }

                application.IStatisticManagerBase statisticManager = mConnectivityContext.BicsApplication.getStatisticManagerBase();

                // set type AA_EXCEL or AA_POWERPOINT
                application.IStatisticEvent bicsEvent = statisticManager.startEvent(NET_APPLICATION_TYPE.BicsEventType);
                application.IStatisticHandle statHandle = statisticManager.getApplicationStep().getHandle(NET_APPLICATION_TYPE.BicsEventType.getHandleType(), 1);
                bicsEvent.setStatisticHandle(statHandle);
                bicsEvent.getStatisticHandle().setObjectName(CrSession.Instance.GetApplicationType());
                statisticManager.endEvent(bicsEvent);

                // set scenario
                bicsEvent = statisticManager.startEvent(NET_SCENARIO_TYPE.BicsEventType);
                statHandle = statisticManager.getApplicationStep().getHandle(NET_SCENARIO_TYPE.BicsEventType.getHandleType(), 2);
                bicsEvent.setStatisticHandle(statHandle);
                // ScenarioType and DocumentName are read at this point, so they must be set before
                // StartSession to be recorded.
                bicsEvent.getStatisticHandle().setObjectName(ScenarioType);
                statisticManager.endEvent(bicsEvent);

                // set document name
                bicsEvent = statisticManager.startEvent(NET_DOCUMENT_ID.BicsEventType);
                statHandle = statisticManager.getApplicationStep().getHandle(NET_DOCUMENT_ID.BicsEventType.getHandleType(), 3);
                bicsEvent.setStatisticHandle(statHandle);
                bicsEvent.getStatisticHandle().setObjectName(DocumentName);
                statisticManager.endEvent(bicsEvent);

                // A later call skips opening a step but writes the three events again on the
                // current step.
                mStatisticSessionStarted = true;
            }
        }
    }
}
