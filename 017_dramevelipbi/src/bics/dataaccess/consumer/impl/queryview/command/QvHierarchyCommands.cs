/*
 * Handles the set-drill-state command for a query view and builds the commands that request it.
 * processCommand first lets the inherited hierarchy handlers try a command. It falls back to the
 * private setDrillState only when they return NOT_PROCESSED and the type names SET_DRILL_STATE.
 * The public builders fill the same parameters that setDrillState reads back: drill axis name,
 * characteristic name, tuple index on that axis, requested drill state and, for drillToLevel, a
 * drill level. setDrillState finds the axis tuple, works out the target state and checks it
 * against the supported states. It then applies the state through either the axis hierarchy info
 * or the tuple element.
 */
using System;
using System.Runtime.CompilerServices;

using IKVM.Attributes;

using global::dramevel.ip.bi.@base.command;
using global::dramevel.ip.bi.@base.command.impl;
using global::dramevel.ip.bi.@base.parameter;
using global::dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.command;
using global::dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.command;
using global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset;
using global::dramevel.ip.bi.bics.dataaccess.consumer.selector;
using global::dramevel.ip.bi.bics.dataaccess.consumer.selector.command;
using global::dramevel.ip.bi.bics.dataaccess.@base.constants;
using global::dramevel.ip.bi.web.metadata.impl;
using global::dramevel.ip.bi.web.metadata.v070;


namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.command
{
	[Implements(new string[]{"dramevel.ip.bi.bics.dataaccess.consumer.queryview.command.IQvHierarchyCommandFactory"})]
	public class QvHierarchyCommands
		: HierarchyCommands
		, IQvHierarchyCommandFactory
		, IHierarchyCommandFactory
    {
		// Same object that is passed to the base constructor; setDrillState uses it to look up
		// characteristics and, viewed as a result-set manager, to reach the current result set.
		protected internal IQueryView queryView;
		
        // Returns PROCESSED only when a new drill state was chosen and applied; every early exit
        // and every rejected state yields NOT_PROCESSED with nothing changed.
        [MethodImpl(MethodImplOptions.NoInlining)]
        private ICommandResult setDrillState(ICommandParameterList command)
        {
            IQvCharacteristic characteristic = queryView.getCharacteristic(((IParameterList)command).getValueWithDefault(SharedMetadataParameter.CHARACTERISTIC.getName(), ""));
            
            // The axis named in DRILL_AXIS is tried first, with an empty name as the default when
            // the parameter is absent.
            IRsAxis axis = ((IRsResultSetManagerSimple)queryView).getResultSet().getAxis(Axis.get(((IParameterList)command).getValueWithDefault(SharedMetadataParameter.DRILL_AXIS.getName(), "")));
            // Fallback: if no result-set axis came from the parameter but the characteristic sits
            // on a drill axis, that axis is used instead.
            if (characteristic != null && axis == null && characteristic.getAxis().getAxisName().isDrillAxis())
            {
                axis = ((IRsResultSetManagerSimple)queryView).getResultSet().getAxis(characteristic.getAxis().getAxisName());
            }
            
            // INDEX defaults to -1, so a missing index fails the range check below; valid values
            // run from 0 to size minus one, e.g. an axis of size 3 accepts 0, 1 or 2.
            int index = ((IParameterList)command).getIntValueWithDefault(SharedMetadataParameter.INDEX.getName(), -1);
            if (axis == null || axis.size() <= index || index < 0)
            {
                return CommandFactory.createCommandResult(ICommandResult.NOT_PROCESSED);
            }
            
            IRsAxisTuple tuple = axis.getTuple(index);
            
            string requestedState = ((IParameterList)command).getValueWithDefault(SharedMetadataParameter.DRILL_STATE.getName(), "");
            
            dramevel.ip.bi.bics.dataaccess.@base.constants.Hierarchy.DrillState newState = null;
            dramevel.ip.bi.bics.dataaccess.@base.constants.Hierarchy.DrillState currentState;
            IRsAxisTupleElement element;
            // With an active axis hierarchy the state lives in the tuple's hierarchy info;
            // otherwise it is read from the tuple's element for the characteristic, and a tuple
            // without such an element is not processed.
            if (axis.getAxis().isHierarchyActive())
            {
                currentState = tuple.getAxisHierarchyInfo().getDrillState();
            }
            else
            {
                element = tuple.getElement(characteristic);
                if (element == null)
                {
                    return CommandFactory.createCommandResult(ICommandResult.NOT_PROCESSED);
                }
                currentState = element.getDrillState();
            }
            // Toggle request: EXPANDED or DRILL_DOWN becomes COLLAPSED; COLLAPSED becomes
            // EXPANDED, or DRILL_DOWN when an active hierarchy does not list EXPANDED as
            // supported; any other current state leaves newState null, so nothing is processed.
            if (java.lang.String.instancehelper_equalsIgnoreCase(requestedState, ((MetadataCaption)SharedMetadataParameter.DRILL_STATE_Value.F4_TOGGLED).getName()))
            {
                if ((object)currentState == (object)dramevel.ip.bi.bics.dataaccess.@base.constants.Hierarchy.DrillState.EXPANDED || (object)currentState == (object)dramevel.ip.bi.bics.dataaccess.@base.constants.Hierarchy.DrillState.DRILL_DOWN)
                {
                    newState = dramevel.ip.bi.bics.dataaccess.@base.constants.Hierarchy.DrillState.COLLAPSED;
                }
                else if ((object)currentState == (object)dramevel.ip.bi.bics.dataaccess.@base.constants.Hierarchy.DrillState.COLLAPSED)
                {
                    if (!axis.getAxis().isHierarchyActive() || tuple.getAxisHierarchyInfo().getSupportedDrillStates().contains(dramevel.ip.bi.bics.dataaccess.@base.constants.Hierarchy.DrillState.EXPANDED))
                    {
                        newState = dramevel.ip.bi.bics.dataaccess.@base.constants.Hierarchy.DrillState.EXPANDED;
                    }
                    else
                    {
                        newState = dramevel.ip.bi.bics.dataaccess.@base.constants.Hierarchy.DrillState.DRILL_DOWN;
                    }
                }
            }
            else
            {
                // Explicit request: the name is mapped to a drill state, which is discarded if the
                // hierarchy info or the element does not list it as supported.
                newState = dramevel.ip.bi.bics.dataaccess.@base.constants.Hierarchy.DrillState.@get(requestedState);
                if ((object)newState != null)
                {
                    if (axis.getAxis().isHierarchyActive())
                    {
                        if (!tuple.getAxisHierarchyInfo().getSupportedDrillStates().contains(newState))
                        {
                            newState = null;
                        }
                    }
                    else
                    {
                        element = tuple.getElement(characteristic);
                        if (!element.getSupportedDrillStates().contains(newState))
                        {
                            newState = null;
                        }
                    }
                }
            }
            if ((object)newState != null)
            {
                int drillLevel;
                if (axis.getAxis().isHierarchyActive())
                {
                    // DRILL_LEVEL defaults to 0; only a positive level with EXPANDED and a focus
                    // element drills down to that level, otherwise the plain state is set.
                    if ((object)newState == (object)dramevel.ip.bi.bics.dataaccess.@base.constants.Hierarchy.DrillState.EXPANDED && tuple.getAxisHierarchyInfo().getSupportedDrillStates().contains(newState))
                    {
                        drillLevel = ((IParameterList)command).getIntValueWithDefault(SharedMetadataParameter.DRILL_LEVEL.getName(), 0);
                        
                        if (drillLevel > 0 && tuple.getAxisHierarchyInfo().getFocusElement() != null)
                        {
                            tuple.getAxisHierarchyInfo().getFocusElement().drillToLevel(drillLevel);
                        }
                        else
                        {
                            tuple.getAxisHierarchyInfo().setDrillState(newState);
                        }
                    }
                    else
                    {
                        tuple.getAxisHierarchyInfo().setDrillState(newState);
                    }
                }
                else
                {
                    // Without an active hierarchy the level drill goes straight to the
                    // characteristic's tuple element, e.g. DRILL_LEVEL 2 with EXPANDED calls
                    // drillToLevel(2) instead of a one-step expand.
                    drillLevel = ((IParameterList)command).getIntValueWithDefault(SharedMetadataParameter.DRILL_LEVEL.getName(), 0);
                    
                    if (drillLevel > 0 && (object)newState == (object)dramevel.ip.bi.bics.dataaccess.@base.constants.Hierarchy.DrillState.EXPANDED)
                    {
                        tuple.getElement(characteristic).drillToLevel(drillLevel);
                    }
                    else
                    {
                        tuple.getElement(characteristic).setDrillState(newState);
                    }
                }
                return CommandFactory.createCommandResult(ICommandResult.PROCESSED);
            }
            return CommandFactory.createCommandResult(ICommandResult.NOT_PROCESSED);
        }
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public QvHierarchyCommands(IQueryView queryView)
			: base(queryView)
		{
			this.queryView = queryView;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override ICommandResult processCommand(ICommandParameterList command)
		{
			// Inherited handlers get the command first, and their result is returned unchanged
			// whenever it is anything but NOT_PROCESSED.
			ICommandResult lvCommandResult = base.processCommand(command);
			if (lvCommandResult.getResult() == ICommandResult.NOT_PROCESSED)
			{
				string lvCommandType = command.getCommandType();
				// The command type is compared ignoring case.
				if (java.lang.String.instancehelper_equalsIgnoreCase(SharedMetadataCommands.SET_DRILL_STATE.getName(), lvCommandType))
				{
					lvCommandResult = setDrillState(command);
				}
			}
			return lvCommandResult;
		}
		
		// Builds, but does not run, a toggle command; pass it to processCommand to apply it. The
		// index is the axis position of the element's first tuple, which setDrillState uses to
		// find the tuple again.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual ICommandParameterList toggleDrillState(IRsAxisTupleElement element)
		{
			Command cmd = new Command(SharedMetadataCommands.SET_DRILL_STATE.getName());
			cmd.set(SharedMetadataParameter.DRILL_AXIS.getName(), element.getCharacteristic().getAxis().getAxisName().getName());
			cmd.set(SharedMetadataParameter.CHARACTERISTIC.getName(), element.getCharacteristic().getName());
			cmd.set(SharedMetadataParameter.INDEX.getName(), element.getFirstTuple().getAxisIndex());
			cmd.set(SharedMetadataParameter.DRILL_STATE.getName(), SharedMetadataParameter.DRILL_STATE_Value.F4_TOGGLED.getName());
			return cmd;
		}

		// Builds a request for a fixed drill state; processCommand rejects it if that state is not
		// supported for the tuple or element.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual ICommandParameterList setDrillState(IRsAxisTupleElement element, Hierarchy.DrillState drillState)
		{
			Command cmd = new Command(SharedMetadataCommands.SET_DRILL_STATE.getName());
			cmd.set(SharedMetadataParameter.DRILL_AXIS.getName(), element.getCharacteristic().getAxis().getAxisName().getName());
			cmd.set(SharedMetadataParameter.CHARACTERISTIC.getName(), element.getCharacteristic().getName());
			cmd.set(SharedMetadataParameter.INDEX.getName(), element.getFirstTuple().getAxisIndex());
			cmd.set(SharedMetadataParameter.DRILL_STATE.getName(), drillState.getName());
			return cmd;
		}

		// Builds an EXPANDED request with DRILL_LEVEL set; only a level above 0 triggers the level
		// drill, otherwise it acts as a plain expand.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual ICommandParameterList drillToLevel(IRsAxisTupleElement element, int level)
		{
			Command cmd = new Command(SharedMetadataCommands.SET_DRILL_STATE.getName());
			cmd.set(SharedMetadataParameter.DRILL_AXIS.getName(), element.getCharacteristic().getAxis().getAxisName().getName());
			cmd.set(SharedMetadataParameter.CHARACTERISTIC.getName(), element.getCharacteristic().getName());
			cmd.set(SharedMetadataParameter.INDEX.getName(), element.getFirstTuple().getAxisIndex());
			cmd.set(SharedMetadataParameter.DRILL_STATE.getName(), Hierarchy.DrillState.EXPANDED.getName());
			cmd.set(SharedMetadataParameter.DRILL_LEVEL.getName(), level);
			return cmd;
		}
	}
}
