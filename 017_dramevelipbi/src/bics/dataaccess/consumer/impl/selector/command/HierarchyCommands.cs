/*
 * Applies the SET_HIERARCHY and SET_NODE_ALIGNMENT commands to the characteristics of the selector
 * given to the constructor, and also builds those commands. processCommand matches the command
 * type without regard to case and passes the parameter list to setHierarchy or setNodeAlignment.
 * The public builder methods write the same parameter names that these handlers read back. The
 * selector is the only shared state: it supplies the characteristics, the message manager for
 * warnings and errors, and the session anchor used for the debug-mode check.
 */
using System;
using System.Text;
using System.Runtime.CompilerServices;

using dramevel.ip.bi.bics.dataaccess.consumer.metadata;
using dramevel.ip.bi.bics.dataaccess.consumer.selector;
using dramevel.ip.bi.bics.dataaccess.consumer.selector.command;
using dramevel.ip.bi.bics.dataaccess.consumer.selector.hierarchy;
using dramevel.ip.bi.@base.application.message;
using dramevel.ip.bi.@base.command;
using dramevel.ip.bi.@base.exception;
using dramevel.ip.bi.@base.parameter;
using dramevel.ip.bi.@base.service.session;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.bics.dataaccess.@base.impl;
using dramevel.ip.bi.web.metadata.v070;

namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.command
{
    public class HierarchyCommands : java.lang.Object, IHierarchyCommandFactory, ICommandProcessor, ICommandProcessorIdentifier, ISessionBoundObject
    {
        /// <summary>
        /// Set once by the constructor; every handler looks up characteristics by name through it.
        /// </summary>
        internal ISelector selectionObject;

        [MethodImpl(MethodImplOptions.NoInlining)]
        private ICommandResult setHierarchy(ICommandParameterList command)
        {
            // A missing characteristic parameter defaults to "", which is rejected at once as not
            // processed.
            String characteristicName = command.getValueWithDefault(SharedMetadataParameter.CHARACTERISTIC.getName(), "");

            // Used as a 0/1 flag. It is set by a successful hierarchy assignment, an activation
            // change or a drill-level change, and it decides between PROCESSED and NOT_PROCESSED
            // at the end.
            int processed = 0;
            if (java.lang.String.instancehelper_length(characteristicName) == 0)
            {
                return CommandFactory.createCommandResult(ICommandResult.NOT_PROCESSED);
            }

            ICharacteristic characteristic = selectionObject.getCharacteristic(characteristicName);
            if (characteristic == null)
            {
                return CommandFactory.createCommandResult(ICommandResult.NOT_PROCESSED);
            }

            IParameter hierarchyParameter;
            IParameterList hierarchyParameters;
            String message;
            String version;
            // The hierarchy details travel as a child list of HIERARCHY_ID. A HIERARCHY_ID without
            // children is ignored, and processing moves on to the ACTIVE and drill-level parts.
            if (command.exists(SharedMetadataParameter.HIERARCHY_ID.getName()))
            {
                hierarchyParameter = command.getParameter(SharedMetadataParameter.HIERARCHY_ID.getName());
                if (hierarchyParameter.hasChildren())
                {
                    hierarchyParameters = hierarchyParameter.getChildList();
                    String hierarchyName = hierarchyParameters.getValueWithDefault(SharedMetadataParameter.HIERARCHY_NAME.getName(), "");

                    // An empty hierarchy name requests removal of the hierarchy, which is done
                    // only when flat mode is supported. Removal does not set the processed flag.
                    if (java.lang.String.instancehelper_length(hierarchyName) == 0)
                    {
                        if (characteristic.isHierarchyAssigned())
                        {
                            if (characteristic.supportsFlatMode())
                            {
                                characteristic.setHierarchy(null);
                            }
                            else if (getSessionAnchor().isDebugMode())
                            {
                                message = new java.lang.StringBuilder("Hierarchy has to be assigned! ").append(characteristic.getName()).append(" does not support flat mode!").ToString();
                                ((IMessageProducer)selectionObject.getMessageManagerBase()).addMessage(Level.ERROR, ikvm.runtime.Util.getClassFromTypeHandle(typeof(BIBaseException).TypeHandle), "PLAIN_TEXT", new object[]{message});
                            }

                        }

                    }
                    else
                    {
                        version = null;
                        if (hierarchyParameters.exists(SharedMetadataParameter.VERSION.getName()))
                        {
                            version = hierarchyParameters.getValue(SharedMetadataParameter.VERSION.getName());
                        }

                        java.util.Date dueDate = null;
                        if (hierarchyParameters.exists(SharedMetadataParameter.DUEDATE.getName()))
                        {

                            // The due date is stored on the characteristic before the lookup, so
                            // it stays set even when the lookup below fails and the method returns
                            // NOT_PROCESSED.
                            dueDate = StateDomConverterServices.stringToDate(hierarchyParameters.getValue(SharedMetadataParameter.DUEDATE.getName()));
                            characteristic.setHierarchyDueDate(dueDate);
                        }

                        // The version is null when the parameter is absent, so the lookup is then
                        // by name only.
                        IMdHierarchy mdHierarchy = characteristic.getMdHierarchy(hierarchyName, version);
                        // The warning argument joins the name with the version and the formatted
                        // due date, each preceded by a space when present; for example, "H1" with
                        // version "V2" gives "H1 V2".
                        if (mdHierarchy == null)
                        {
                            ((IMessageProducer)selectionObject.getMessageManagerBase()).addMessage(Level.WARNING, this.getClass(), "InvalidHierarchy", new object[]{new java.lang.StringBuilder(java.lang.String.valueOf((object)hierarchyName)).append(version != null ? new java.lang.StringBuilder(" ").append(version).ToString() : "").append(dueDate != null ? new java.lang.StringBuilder(" ").append(StateDomConverterServices.dateToString(dueDate)).ToString() : "").ToString()});

                            return CommandFactory.createCommandResult(ICommandResult.NOT_PROCESSED);
                        }

                        characteristic.setHierarchy(mdHierarchy);
                        processed = 1;
                    }

                }

            }

            // This is checked after the assignment above, so an ACTIVE value in the same command
            // applies to the newly assigned hierarchy. The requested and current states are
            // compared as 0/1.
            if (command.exists(SharedMetadataParameter.ACTIVE.getName()) && characteristic.isHierarchyAssigned())
            {
                int active = command.getBooleanValueWithDefault(SharedMetadataParameter.ACTIVE.getName(), false) ? 1 : 0;
                if (active != (characteristic.getHierarchy().isActive() ? 1 : 0))
                {
                    // Deactivation is refused when flat mode is unsupported. The processed flag is
                    // still set below, so the result is PROCESSED whenever the requested state
                    // differed from the current one.
                    if (active == 0 && !characteristic.supportsFlatMode())
                    {
                        if (getSessionAnchor().isDebugMode())
                        {
                            String deactivationMessage = new java.lang.StringBuilder("Deactivation of hierarchy not supported! ").append(characteristic.getName()).append(" does not support flat mode!").ToString();
                            ((IMessageProducer)selectionObject.getMessageManagerBase()).addMessage(Level.ERROR, ikvm.runtime.Util.getClassFromTypeHandle(typeof(BIBaseException).TypeHandle), "PLAIN_TEXT", new object[]{deactivationMessage});
                        }

                    }
                    else
                    {
                        characteristic.getHierarchy().setActive(active != 0);
                    }

                    processed = 1;
                }
            }

            if (command.exists(SharedMetadataParameter.INITIAL_DRILL_LEVEL.getName()) && characteristic.isHierarchyAssigned())
            {
                // A missing value defaults to -1. Negative levels are skipped, so 0 is the lowest
                // level applied.
                int drillLevel = command.getIntValueWithDefault(SharedMetadataParameter.INITIAL_DRILL_LEVEL.getName(), -1);
                if (drillLevel >= 0)
                {
                    characteristic.getHierarchy().setInitialDrillLevel(drillLevel);
                    processed = 1;
                }

            }

            if (processed != 0)
            {
                return CommandFactory.createCommandResult(ICommandResult.PROCESSED);
            }

            return CommandFactory.createCommandResult(ICommandResult.NOT_PROCESSED);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private ICommandResult setNodeAlignment(ICommandParameterList command)
        {
            // The result stays NOT_PROCESSED unless the characteristic exists, has a hierarchy and
            // the alignment name maps to a known value.
            CommandResultType result = ICommandResult.NOT_PROCESSED;

            String characteristicName = command.getValueWithDefault(SharedMetadataParameter.CHARACTERISTIC.getName(), "");

            ICharacteristic characteristic = selectionObject.getCharacteristic(characteristicName);
            if (characteristic != null)
            {

                String alignmentName = command.getValueWithDefault(SharedMetadataParameter.RESULT_ALIGNMENT.getName(), "");
                // A null result is treated as an unrecognized alignment name.
                SharedMetadataParameter.RESULT_ALIGNMENT_Value alignmentValue = SharedMetadataParameter.RESULT_ALIGNMENT_Value.@get(alignmentName);
                if (characteristic.isHierarchyAssigned() && (object)alignmentValue != null)
                {
                    // Only F4_TOP maps to TOP; any other recognized value maps to BOTTOM.
                    Alignment alignment = (object)alignmentValue != (object)SharedMetadataParameter.RESULT_ALIGNMENT_Value.F4_TOP ? Alignment.BOTTOM : Alignment.TOP;
                    characteristic.getHierarchy().setNodeAlignment(alignment);
                    result = ICommandResult.PROCESSED;
                }
            }
            return CommandFactory.createCommandResult(result);
        }

        /// <summary>
        /// Builds a SET_HIERARCHY command in the shape setHierarchy reads: the characteristic name,
        /// ACTIVE, an optional drill level, and a HIERARCHY_ID child list holding the name and
        /// optional version. No due date is written. A null hierarchy yields only an empty
        /// hierarchy name and no characteristic, so setHierarchy returns NOT_PROCESSED for it
        /// because of the empty characteristic name.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual ICommandParameterList @set(IMdHierarchy hierarchy, Boolean active, int drillLevel)
        {
            // The flag goes through an int and back, so the stored ACTIVE value equals the active
            // argument.
            int i = active ? 1 : 0;

			dramevel.ip.bi.@base.command.impl.Command.euu();
			
			dramevel.ip.bi.@base.command.impl.Command command = new dramevel.ip.bi.@base.command.impl.Command(SharedMetadataCommands.SET_HIERARCHY.getName());
            if (hierarchy != null)
            {
                command.@set(SharedMetadataParameter.CHARACTERISTIC.getName(), hierarchy.getMdCharacteristic().getName());
                command.@set(SharedMetadataParameter.ACTIVE.getName(), i != 0);
                // A negative drill level leaves the parameter out, which matches the handler
                // skipping negative levels.
                if (drillLevel >= 0)
                {
                    command.@set(SharedMetadataParameter.INITIAL_DRILL_LEVEL.getName(), drillLevel);
                }

                IParameterList hierarchyParameters = ParameterFactory.createParameterList();

                hierarchyParameters.@set(SharedMetadataParameter.HIERARCHY_NAME.getName(), hierarchy.getHierarchyName());

                if (hierarchy.getVersion() != null)
                {
                    hierarchyParameters.@set(SharedMetadataParameter.VERSION.getName(), hierarchy.getVersion());

                }

                IParameter hierarchyParameter = ParameterFactory.createParameter(SharedMetadataParameter.HIERARCHY_ID.getName());
                hierarchyParameter.setChildList(hierarchyParameters);
                command.@set(hierarchyParameter);

            }

            else
            {
                IParameterList hierarchyParameters = ParameterFactory.createParameterList();

                hierarchyParameters.@set(SharedMetadataParameter.HIERARCHY_NAME.getName(), "");

                IParameter hierarchyParameter = ParameterFactory.createParameter(SharedMetadataParameter.HIERARCHY_ID.getName());

                hierarchyParameter.setChildList(hierarchyParameters);
                command.@set(hierarchyParameter);

            }

            return command;

        }

        /// <summary>
        /// setHierarchy uses this to decide whether error messages are added in debug mode.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual ISessionAnchor getSessionAnchor()
        {
            return this.selectionObject.getSessionAnchor();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public HierarchyCommands(ISelector selectionObject)
        {
			this.selectionObject = selectionObject;

        }

        /// <summary>
        /// Command types other than the two known ones return NOT_PROCESSED without touching the
        /// selector.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual ICommandResult processCommand(ICommandParameterList command)
        {
            String str = command.getCommandType();

            if (java.lang.String.instancehelper_equalsIgnoreCase(SharedMetadataCommands.SET_HIERARCHY.getName(), str))
            {
                return setHierarchy(command);
            }
            else if (java.lang.String.instancehelper_equalsIgnoreCase(SharedMetadataCommands.SET_NODE_ALIGNMENT.getName(), str))
            {
                return setNodeAlignment(command);
            }

            return CommandFactory.createCommandResult(ICommandResult.NOT_PROCESSED);
        }

        /// <summary>
        /// Passes -1 as the drill level, so no INITIAL_DRILL_LEVEL parameter is written.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual ICommandParameterList @set(IMdHierarchy hierarchy, Boolean active)
        {
            int i = active ? 1 : 0;
            return @set(hierarchy, i != 0, -1);
        }

        /// <summary>
        /// Leaves out HIERARCHY_ID, so the handler only changes activation on an already assigned
        /// hierarchy.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual ICommandParameterList setState(ICharacteristic characteristic, Boolean active)
        {
            int i = active ? 1 : 0;

			dramevel.ip.bi.@base.command.impl.Command.euu();
			
			dramevel.ip.bi.@base.command.impl.Command command = new dramevel.ip.bi.@base.command.impl.Command(SharedMetadataCommands.SET_HIERARCHY.getName());
            command.@set(SharedMetadataParameter.CHARACTERISTIC.getName(), characteristic.getName());
            command.@set(SharedMetadataParameter.ACTIVE.getName(), i != 0);

            return command;

        }

        /// <summary>
        /// Carries only the drill level; the handler ignores it when the level is negative or no
        /// hierarchy is assigned.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual ICommandParameterList setDrillLevel(ICharacteristic characteristic, int level)
        {
			dramevel.ip.bi.@base.command.impl.Command.euu();
			
			dramevel.ip.bi.@base.command.impl.Command command = new dramevel.ip.bi.@base.command.impl.Command(SharedMetadataCommands.SET_HIERARCHY.getName());
            command.@set(SharedMetadataParameter.CHARACTERISTIC.getName(), characteristic.getName());
            command.@set(SharedMetadataParameter.INITIAL_DRILL_LEVEL.getName(), level);

            return command;

        }

        /// <summary>
        /// Writes the alignment as its Constant string. The handler resolves that string through
        /// RESULT_ALIGNMENT_Value.get, so it has to match a name known there, or the command is
        /// NOT_PROCESSED.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual ICommandParameterList setNodeAlignment(IHierarchy hierarchy, Alignment resultAlignment)
        {
			dramevel.ip.bi.@base.command.impl.Command.euu();
			
			dramevel.ip.bi.@base.command.impl.Command command = new dramevel.ip.bi.@base.command.impl.Command(SharedMetadataCommands.SET_NODE_ALIGNMENT.getName());
            ((IParameterList)command).@set(SharedMetadataParameter.CHARACTERISTIC.getName(), hierarchy.getCharacteristic().getName());
            ((IParameterList)command).@set(SharedMetadataParameter.RESULT_ALIGNMENT.getName(), ((dramevel.ip.bi.@base.constants.Constant)resultAlignment).ToString());

            return command;

        }

        /// <summary>
        /// Returns null, so this processor has no identifier name.
        /// </summary>
        public virtual String getName()
        {
            return null;
        }
    }
}
