/*
 * Translates sort commands for a query view into changes on the sorting objects of its
 * characteristics, and builds the command parameter lists that request those changes.
 * processCommand lets the inherited handling run first and only falls back to setQvSorting for
 * SET_SORTING commands that come back unprocessed. setQvSorting resolves the characteristic,
 * checks what it supports and then hands off to processQvSortBy, which dispatches on the sorting
 * type's name. The setResultSorting* builders produce the parameter shapes that this path later
 * reads back, and every one of them passes true to setSortTarget.
 */
namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.command
{
    using System;
    using System.Runtime.CompilerServices;
    using java;
    using dramevel.ip.bi.bics.dataaccess.consumer;
    using dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.formula;
    using dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.command;
    using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
    using dramevel.ip.bi.bics.dataaccess.consumer.queryview.command;
    using dramevel.ip.bi.bics.dataaccess.consumer.queryview.hierarchy;
    using dramevel.ip.bi.bics.dataaccess.consumer.selector.command;
    using dramevel.ip.bi.bics.dataaccess.consumer.selector;
    using dramevel.ip.bi.bics.dataaccess.consumer.selector.hierarchy;
    using dramevel.ip.bi.bics.dataaccess.@base.constants;
    using dramevel.ip.bi.@base.application.message;
    using dramevel.ip.bi.@base.command;
    using dramevel.ip.bi.@base.parameter;
    using dramevel.ip.bi.@base.service.session;
    using dramevel.ip.bi.web.metadata.v070;
    using IKVM.Attributes;
    using IKVM.Runtime;
    using ikvm.runtime;

    [Implements(new string[] { "dramevel.ip.bi.bics.dataaccess.consumer.queryview.command.IQvSortCommandFactory", "dramevel.ip.bi.base.command.ICommandProcessor", "dramevel.ip.bi.base.service.session.ISessionBoundObject" })]
    public class QvSortCommands : SortCommands, IQvSortCommandFactory, ISortCommandFactory, ICommandProcessor, ICommandProcessorIdentifier, ISessionBoundObject
    {
        // Default for a missing CHARACTERISTIC parameter, so the lookup in setQvSorting receives
        // an empty name rather than null.
        private static string EMPTY;
        [Modifiers(Modifiers.Final)]
        internal IQueryView queryView;

        static QvSortCommands()
        {
            EMPTY = "";
        }

        internal QvSortCommands(IQueryView queryView) : base(queryView)
        {
            this.queryView = queryView;
        }

        // Returns NOT_PROCESSED as soon as a check fails: unknown characteristic, missing or
        // childless SORTING_TYPE, unsupported drill-down or member sorting, or a missing or
        // inactive hierarchy for hierarchy sorting.
        private ICommandResult setQvSorting(ICommandParameterList command)
        {
            string str = command.getValueWithDefault(SharedMetadataParameter.CHARACTERISTIC.getName(), EMPTY);
            IQvCharacteristic qvCharacteristic = this.queryView.getCharacteristic(str);
            if (qvCharacteristic == null)
            {
                return CommandFactory.createCommandResult(ICommandResult.NOT_PROCESSED);
            }
            IParameter parameter = command.getParameter(SharedMetadataParameter.SORTING_TYPE.getName());
            if ((parameter == null) || !parameter.hasChildren())
            {
                return CommandFactory.createCommandResult(ICommandResult.NOT_PROCESSED);
            }
            // Only the first child of SORTING_TYPE is used; it names the kind of sort, and its own
            // children carry the details.
            IParameter sortingParameter = parameter.getChildList().getParameters().nextElement();
            if (SortCommands.isResultSortingArea(sortingParameter) && (!(qvCharacteristic is IQvCharacteristic) || !qvCharacteristic.supportsDrillDown()))
            {
                // The warning is added only in debug mode, but the command is rejected either way.
                if (this.getSessionAnchor().isDebugMode())
                {
                    this.queryView.getMessageManagerBase().addMessage(Level.WARNING, ClassLiteral<dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.formula.QvFormula>.Value, "no_drilldown_support", new object[] { str });
                }
                return CommandFactory.createCommandResult(ICommandResult.NOT_PROCESSED);
            }
            // Member-access sorting is applied first, through the inherited selector handling, to
            // the characteristic's member-access sorting object.
            if (SortCommands.isMemberAccessSortingArea(sortingParameter))
            {
                if (!qvCharacteristic.supportsMemberSorting())
                {
                    if (this.getSessionAnchor().isDebugMode())
                    {
                        this.queryView.getMessageManagerBase().addMessage(Level.WARNING, ClassLiteral<dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.formula.QvFormula>.Value, "no_sorting_support", new object[] { str });
                    }
                    return CommandFactory.createCommandResult(ICommandResult.NOT_PROCESSED);
                }
                ICommandResult result = this.processSelectorSortBy((ICharacteristic)qvCharacteristic, sortingParameter, qvCharacteristic.getMemberAccessSorting());
                // On success this does not return, so control continues and the same parameter is
                // also applied to the result-set sorting at the final step.
                if (result.getResult() == ICommandResult.NOT_PROCESSED)
                {
                    return result;
                }
            }
            // Unlike the checks above, these hierarchy warnings are added whether or not debug
            // mode is on.
            if (string.Equals(SharedMetadataParameter.SORT_BY_HIERARCHY.getName(), sortingParameter.getName(), StringComparison.OrdinalIgnoreCase))
            {
                if (!qvCharacteristic.isHierarchyAssigned())
                {
                    this.queryView.getMessageManagerBase().addMessage(Level.WARNING, ClassLiteral<dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.formula.QvFormula>.Value, "no_hierarchy_assigned", new object[] { str });
                    return CommandFactory.createCommandResult(ICommandResult.NOT_PROCESSED);
                }
                IHierarchy hierarchy = ((ICharacteristic)qvCharacteristic).getHierarchy();
                if (!hierarchy.isActive())
                {
                    this.queryView.getMessageManagerBase().addMessage(Level.WARNING, ClassLiteral<dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.formula.QvFormula>.Value, "no_hierarchy_active", new object[] { str });
                    return CommandFactory.createCommandResult(ICommandResult.NOT_PROCESSED);
                }
            }
            return this.processQvSortBy(qvCharacteristic, sortingParameter, this.getSortingObject(qvCharacteristic));
        }

        public virtual ISessionAnchor getSessionAnchor()
        {
            return this.queryView.getSessionAnchor();
        }

        // Picks the hierarchy's result-set sorting when a hierarchy is assigned, active and an
        // IQvHierarchy; otherwise it falls back to the characteristic's own result-set sorting. An
        // assigned but inactive hierarchy therefore uses the characteristic's sorting.
        protected internal virtual ISorting getSortingObject(ICharacteristic characteristic)
        {
            if (characteristic.isHierarchyAssigned())
            {
                IHierarchy hierarchy = characteristic.getHierarchy();
                if ((hierarchy.isActive() && (hierarchy is IQvHierarchy)))
                {
                    return ((IQvHierarchy)hierarchy).getResultSetSorting();
                }
            }
            return ((IQvCharacteristic)characteristic).getResultSetSorting();
        }

        // Names are compared case-insensitively; SORT_BY_VALUE and SORT_BY_HIERARCHY are handled
        // here, and any other name goes to the inherited selector handling with the same sorting
        // object.
        private ICommandResult processQvSortBy(ICharacteristic characteristic, IParameter parameter, ISorting sorting)
        {
            if (sorting == null)
            {
                return CommandFactory.createCommandResult(ICommandResult.NOT_PROCESSED);
            }
            if (string.Equals(SharedMetadataParameter.SORT_BY_VALUE.getName(), parameter.getName(), StringComparison.OrdinalIgnoreCase))
            {
                return this.setSortingByValue(characteristic, parameter.getChildList(), (IQvSorting)sorting);
            }
            if (string.Equals(SharedMetadataParameter.SORT_BY_HIERARCHY.getName(), parameter.getName(), StringComparison.OrdinalIgnoreCase))
            {
                return this.setSortingByHierarchy(characteristic, parameter.getChildList(), (IQvHierarchySorting)sorting);
            }
            return base.processSelectorSortBy(characteristic, parameter, sorting);
        }

        private ICommandResult setSortingByValue(ICharacteristic characteristic, IParameterList parameterList, IQvSorting sorting)
        {
            // Both a resolvable data cell and a known direction are required; DIRECTION defaults
            // to the ascending value, so an unrecognised direction string gives NOT_PROCESSED
            // without touching the sorting.
            IQvDataCell cell = Tools.findDataCell(parameterList, this.queryView);
            string str = parameterList.getValueWithDefault(SharedMetadataParameter.DIRECTION.getName(), SharedMetadataParameter.DIRECTION_Value.F4_ASCENDING.ToString());
            Sorting.Direction direction = Sorting.Direction.get(str);
            if ((cell != null) && (direction != null))
            {
                sorting.setSortByDataCell(cell);
                // A value sort replaces any predefined member order, so that order is emptied
                // after the data cell is set and before the direction is set.
                if (sorting.hasPredefinedMembersOrder())
                {
                    sorting.getPredefinedMembersOrder().clear();
                }
                sorting.setDirection(direction);
                return CommandFactory.createCommandResult(ICommandResult.PROCESSED);
            }
            return CommandFactory.createCommandResult(ICommandResult.NOT_PROCESSED);
        }

        // The characteristic and parameter list are not used; the call always reports PROCESSED.
        private ICommandResult setSortingByHierarchy(ICharacteristic characteristic, IParameterList parameterList, IQvHierarchySorting sorting)
        {
            sorting.setSortByHierarchy();
            return CommandFactory.createCommandResult(ICommandResult.PROCESSED);
        }

        // Each setResultSorting* method builds the list through an inherited builder and then
        // passes it to setSortTarget with true.
        public virtual ICommandParameterList setResultSortingByMember(IQvCharacteristic characteristic, Presentation presentation, Sorting.Direction direction)
        {
            return this.setSortTarget(this.setSortingByMember((characteristic), presentation, direction), true);
        }

        public virtual ICommandParameterList setResultSortingByAttribute(IQvCharacteristic characteristic, IQvAttribute attribute, Presentation presentation, Sorting.Direction direction)
        {
            return this.setSortTarget(this.setSortingByAttribute((characteristic), (attribute), presentation, direction), true);
        }

        public virtual ICommandParameterList setResultSortingByValue(IQvCharacteristic characteristic, IQvDataCell dataCell, Sorting.Direction direction)
        {
            // Builds the shape setSortingByValue reads back: a SORT_BY_VALUE element whose child
            // list holds the direction name and the data cell element that Tools.findDataCell
            // resolves.
            IParameter element = Tools.buildParameterElementWithChildList(SharedMetadataParameter.SORT_BY_VALUE, true);
            element.getChildList().set(SharedMetadataParameter.DIRECTION.getName(), direction.getName());
            element.getChildList().set(Tools.buildDataCellElement(dataCell));
            ICommandParameterList commandList = this.buildSortingCommand((characteristic), element);
            return this.setSortTarget(commandList, true);
        }

        public virtual ICommandParameterList setResultSortingBySelection(IQvCharacteristic characteristic, Sorting.Direction direction)
        {
            ICommandParameterList list = this.setSortingBySelection((characteristic), direction);
            return this.setSortTarget(list, true);
        }

        public virtual ICommandParameterList setResultSortingByHierarchy(IQvCharacteristic characteristic)
        {
            ICommandParameterList list = this.setSortingByHierarchy(characteristic);
            return this.setSortTarget(list, true);
        }

        public override ICommandResult processCommand(ICommandParameterList command)
        {
            // Inherited command handling takes precedence; a command the base class processes
            // never reaches setQvSorting.
            ICommandResult result = base.processCommand(command);
            if (result.getResult() == ICommandResult.NOT_PROCESSED)
            {
                string commandType = command.getCommandType();
                if (string.Equals(SharedMetadataCommands.SET_SORTING.getName(), commandType, StringComparison.OrdinalIgnoreCase))
                {
                    return this.setQvSorting(command);
                }
            }
            return result;
        }
    }
}
