/*
 * Assembles one statistics step from two cursor-driven tables by consuming the consecutive rows
 * that share a STEPUID. The constructor reads the OLAP table from its current row onward. It folds
 * wait-time rows into a single total and turns every other row into an event object. It then seeks
 * the step's first data manager row and collects rows the same way, so both cursors end on the
 * step's last row. The owning application step is attached afterwards through
 * bindToApplicationStep.
 */
using IKVM.Attributes;
using System.Runtime.CompilerServices;
using dramevel.ip.bi.@base.application.service.rfcproxy;

namespace dramevel.ip.bi.@base.application.service.impl.statistic
{
    [Implements(new string[] { "dramevel.ip.bi.base.application.statistic.IBIStatisticStep" })]
    public class BIStatisticStep : java.lang.Object, dramevel.ip.bi.@base.application.statistic.IBIStatisticStep
    {
        [Modifiers(Modifiers.Private | Modifiers.Final)]
        private BIStepIds stepIds;

        [Modifiers(Modifiers.Private | Modifiers.Final)]
        private java.util.List olapEvents;

        // Sum of the EVTIME values of rows with EVENTID 1, each multiplied by 1000 and rounded
        // before it is added.
        private long userWaitTime;

        [Modifiers(Modifiers.Private | Modifiers.Final)] private java.util.List dataManagerEvents;

        // Stays null until bindToApplicationStep is called.
        private dramevel.ip.bi.@base.application.statistic.IStatisticApplicationStep applStep;

        // Expects olapData to be positioned on the step's first row; the session and step ids are
        // read from that row, so it always belongs to the step.
        [LineNumberTable(new byte[]
        {
            159, 177, 136, 191, 2, 109, 162, 113, 127, 8, 133, 221, 139, 103, 159, 1, 231, 74, 119, 109, 102, 98, 172, 157, 139,
            103, 157, 231, 73
        }), MethodImpl(MethodImplOptions.NoInlining)]
        public BIStatisticStep(IRfcTable olapData, IRfcTable dataManager)
        {
            stepIds = new BIStepIds(olapData.getString("SESSIONUID"), olapData.getString("STEPUID"));
            olapEvents = new java.util.ArrayList(30);
            // Counts only rows that become event objects, so wait-time rows leave no gaps in the
            // indices.
            int eventIndex = 0;
            do
            {
                if (olapData.getInt("EVENTID") == 1)
                {
                    // An EVTIME of 0.25 adds 250 here.
                    userWaitTime += java.lang.Math.round(olapData.getDouble("EVTIME")*1000d);
                }
                else
                    olapEvents.add(new BIStatisticEvent(this, olapData.getTableRow(), eventIndex++));
                if (!olapData.hasNext())
                {
                    break;
                }
                olapData.nextRow();
                // A different STEPUID marks the next step; stepping back leaves the cursor on this
                // step's last row instead of on the next step's first row.
                if (!java.lang.String.instancehelper_equals(olapData.getString("STEPUID"), stepIds.getStepId()))
                {
                    olapData.previousRow();
                    break;
                }
            } while (true);
            IRfcTableRow stepRow = dataManager.getTableRowByFieldValue("STEPUID", stepIds.getStepId());
            dataManagerEvents = new java.util.ArrayList(20);
            // With no matching row the data manager list stays empty.
            if (stepRow != null)
            {
                eventIndex = 0;
                dataManager.setRow(stepRow.getRow());
                do
                {
                    dataManagerEvents.add(new StatisticDataManager(this, dataManager.getTableRow(), eventIndex++));
                    if (!dataManager.hasNext())
                    {
                        break;
                    }
                    dataManager.nextRow();
                    if (!java.lang.String.instancehelper_equals(dataManager.getString("STEPUID"), stepIds.getStepId()))
                    {
                        dataManager.previousRow();
                        break;
                    }
                } while (true);
            }
        }

        public virtual dramevel.ip.bi.@base.application.statistic.IStatisticApplicationStep getApplicationStep()
        {
            return applStep;
        }

        public virtual dramevel.ip.bi.@base.application.statistic.IBIStepIds getStepIds()
        {
            return stepIds;
        }

        public virtual java.util.List getOlapEvents()
        {
            return olapEvents;
        }

        public virtual java.util.List getDataManagerEvents()
        {
            return dataManagerEvents;
        }

        public virtual void bindToApplicationStep(dramevel.ip.bi.@base.application.statistic.IStatisticApplicationStep step)
        {
            applStep = step;
        }

        public virtual long getOlapUserWaitRuntime()
        {
            return userWaitTime;
        }
    }
}
