/*
 * Builds and applies sorting commands for characteristics of a selector. The public factory
 * methods assemble a SET_SORTING command whose SORTING_TYPE parameter holds one sort-by element,
 * with direction, presentation and area stored as its children, and then pass it through
 * setSortTarget. Incoming commands travel the other way. processCommand checks the type,
 * setSelectorSorting resolves the named characteristic on selectionObject and screens the
 * presentation area, and processSelectorSortBy dispatches on the element name to one setter that
 * writes into the characteristic's member-access sorting. Every processing path returns a
 * PROCESSED or NOT_PROCESSED result.
 */
using IKVM.Attributes;
using System;
using System.Runtime.CompilerServices;
using java;
using java.lang;
using dramevel.ip.bi.@base.application.message;
using dramevel.ip.bi.@base.command;
using dramevel.ip.bi.@base.command.impl;
using dramevel.ip.bi.@base.parameter;
using dramevel.ip.bi.bics.dataaccess.consumer.impl.@base;
using dramevel.ip.bi.bics.dataaccess.consumer.selector;
using dramevel.ip.bi.bics.dataaccess.consumer.selector.command;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.web.metadata.v070;
using ikvm.runtime;

namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.command
{
	[global::IKVM.Attributes.Implements(new string[] { "dramevel.ip.bi.bics.dataaccess.consumer.selector.command.ISortCommandFactory", "dramevel.ip.bi.base.command.ICommandProcessor" })]
	public class SortCommands : global::java.lang.Object, ISortCommandFactory, global::dramevel.ip.bi.@base.command.ICommandProcessor, global::dramevel.ip.bi.@base.command.ICommandProcessorIdentifier
	{
		// Calling it runs the static initialization of the class first.
		public static void gkt()
		{
		}

		// Default handed to every getValueWithDefault call in this class, so an absent parameter
		// yields this value and the following lookup (characteristic, presentation, direction,
		// attribute) is made with it. Assigned in the static constructor.
		private static string EMPTY;

		// Selector that owns the characteristics named in incoming commands. It is used to resolve
		// them by name and to reach the message manager for warnings. Set once in the constructor.
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Final)]
		internal global::dramevel.ip.bi.bics.dataaccess.consumer.selector.ISelector selectionObject;

		// Stores the selector; every processing method resolves characteristics through it.
		[LineNumberTable(new byte[] { 159, 182, 104, 103 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal SortCommands(global::dramevel.ip.bi.bics.dataaccess.consumer.selector.ISelector selectionObject)
		{
			this.selectionObject = selectionObject;
		}

		[LineNumberTable(new byte[] { 87, 108, 107 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private global::dramevel.ip.bi.@base.parameter.IParameter buildParameterElementWithChildList(global::dramevel.ip.bi.web.metadata.IMetadataParameter itemParameter)
		{
			// The parameter takes the metadata parameter's name, e.g. SORT_BY_SELECTION.
			global::dramevel.ip.bi.@base.parameter.IParameter parameter = global::dramevel.ip.bi.@base.parameter.ParameterFactory.createParameter(itemParameter.getName());
			// An empty child list is attached up front so the public builders can call
			// getChildList().set(...) directly on the result.
			parameter.setChildList(global::dramevel.ip.bi.@base.parameter.ParameterFactory.createParameterList());
			return parameter;
		}

		// Wraps one sort-by element in the nesting the processing side expects: a SET_SORTING
		// command carrying the characteristic's name under CHARACTERISTIC, and a SORTING_TYPE
		// parameter whose new child list holds only sortByElement. setSortTarget and
		// setSelectorSorting both read the first child of that list.
		[LineNumberTable(new byte[]
		{
			67, 102, 135, 112, 135, 117,
			119, 135
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual global::dramevel.ip.bi.@base.command.ICommandParameterList buildSortingCommand(global::dramevel.ip.bi.bics.dataaccess.consumer.selector.ICharacteristic characteristic, global::dramevel.ip.bi.@base.parameter.IParameter sortByElement)
		{
			global::dramevel.ip.bi.@base.parameter.IParameterList parameterList = global::dramevel.ip.bi.@base.parameter.ParameterFactory.createParameterList();
			parameterList.set(sortByElement);
			global::dramevel.ip.bi.@base.parameter.IParameter parameter = global::dramevel.ip.bi.@base.parameter.ParameterFactory.createParameter(SharedMetadataParameter.SORTING_TYPE.getName());
			parameter.setChildList(parameterList);
			global::dramevel.ip.bi.@base.command.impl.Command command = new global::dramevel.ip.bi.@base.command.impl.Command(SharedMetadataCommands.SET_SORTING.getName());
			command.set(SharedMetadataParameter.CHARACTERISTIC.getName(), characteristic.getName());
			command.set(parameter);
			return command;
		}

		// Rewrites the PRESENTATION_AREA of the first sort-by element to the characteristic area
		// (isResultSorting false) or the result area (true), and leaves value sorting untouched.
		// The command must carry a SORTING_TYPE parameter with a child list. Example:
		// setSortingByMember stores F4_PA_RESULT and then calls this with false, so the element
		// leaves with F4_PA_CHARACTERISTIC, the only area setSelectorSorting accepts. The same
		// command object is changed in place and returned.
		[LineNumberTable(new byte[]
		{
			159, 105, 131, 150, 112, 203,
			117, 162, 159, 1, 145, 117,
			118, 101, 178
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual global::dramevel.ip.bi.@base.command.ICommandParameterList setSortTarget(global::dramevel.ip.bi.@base.command.ICommandParameterList command, bool isResultSorting)
		{
			global::dramevel.ip.bi.@base.parameter.IParameterList childList = command.getParameter(SharedMetadataParameter.SORTING_TYPE.getName()).getChildList();
			// An empty SORTING_TYPE list has no element to retarget, so it is rejected with
			// IllegalArgumentException.
			if (childList.getParameters().isEmpty())
			{
				throw Throwable.__unmap(new IllegalArgumentException());
			}
			// If a SORT_BY_VALUE element is anywhere in the list, the command is returned without
			// any area change.
			if (childList.exists(SharedMetadataParameter.SORT_BY_VALUE.getName()))
			{
				return command;
			}
			string area = (isResultSorting ? SharedMetadataParameter.PRESENTATION_AREA_Value.F4_PA_RESULT.getName() : SharedMetadataParameter.PRESENTATION_AREA_Value.F4_PA_CHARACTERISTIC.getName());
			// Only the first element is retargeted; any further elements keep their area.
			global::dramevel.ip.bi.@base.parameter.IParameterList childList2 = childList.getParameters().nextElement().getChildList();
			// Overwrite if present, otherwise add, so the area is written whether or not the
			// builder stored one.
			if (childList2.exists(SharedMetadataParameter.PRESENTATION_AREA.getName()))
			{
				childList2.getParameter(SharedMetadataParameter.PRESENTATION_AREA.getName()).setValue(area);
			}
			else
			{
				childList2.set(SharedMetadataParameter.PRESENTATION_AREA.getName(), area);
			}
			return command;
		}

		// Handles an incoming SET_SORTING command. The characteristic is looked up on
		// selectionObject by the CHARACTERISTIC value, and an unknown name stops with
		// NOT_PROCESSED. Only the first sort-by element is considered, and only when its area is
		// purely the characteristic area. Example: F4_PA_CHARACTERISTIC gives member-access true
		// and result false, so it is processed. F4_PA_CHARACTERISTIC_AND_RESULT gives true/true
		// and F4_PA_RESULT gives false/true, so both return NOT_PROCESSED. An accepted element is
		// applied to the characteristic's member-access sorting.
		[LineNumberTable(new byte[]
		{
			160, 75, 118, 141, 102, 173,
			145, 113, 173, 145, 118, 209
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private global::dramevel.ip.bi.@base.command.ICommandResult setSelectorSorting(global::dramevel.ip.bi.@base.command.ICommandParameterList command)
		{
			string valueWithDefault = command.getValueWithDefault(SharedMetadataParameter.CHARACTERISTIC.getName(), EMPTY);
			global::dramevel.ip.bi.bics.dataaccess.consumer.selector.ICharacteristic characteristic = selectionObject.getCharacteristic(valueWithDefault);
			if (characteristic == null)
			{
				return global::dramevel.ip.bi.@base.command.CommandFactory.createCommandResult(global::dramevel.ip.bi.@base.command.ICommandResult.NOT_PROCESSED);
			}
			global::dramevel.ip.bi.@base.parameter.IParameter parameter = command.getParameter(SharedMetadataParameter.SORTING_TYPE.getName());
			// A missing SORTING_TYPE parameter, or one without children, yields NOT_PROCESSED.
			if (parameter != null && parameter.hasChildren())
			{
				global::dramevel.ip.bi.@base.parameter.IParameter parameter2 = parameter.getChildList().getParameters().nextElement();
				if (isMemberAccessSortingArea(parameter2) && !isResultSortingArea(parameter2))
				{
					return processSelectorSortBy(characteristic, parameter2, characteristic.getMemberAccessSorting());
				}
			}
			return global::dramevel.ip.bi.@base.command.CommandFactory.createCommandResult(global::dramevel.ip.bi.@base.command.ICommandResult.NOT_PROCESSED);
		}

		// True when the element's PRESENTATION_AREA names the characteristic area or the combined
		// characteristic-and-result area. Any value that PRESENTATION_AREA_Value.get cannot map
		// gives false, as does any other area.
		[LineNumberTable(new byte[] { 161, 8, 123, 135, 102, 162, 108, 140 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Protected | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
		protected internal static bool isMemberAccessSortingArea(global::dramevel.ip.bi.@base.parameter.IParameter sortingBy)
		{
			string valueWithDefault = sortingBy.getChildList().getValueWithDefault(SharedMetadataParameter.PRESENTATION_AREA.getName(), EMPTY);
			global::dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.PRESENTATION_AREA_Value presentation_AREA_Value = SharedMetadataParameter.PRESENTATION_AREA_Value.get(valueWithDefault);
			if (presentation_AREA_Value == null)
			{
				return false;
			}
			bool isCharacteristicArea = presentation_AREA_Value.Equals(SharedMetadataParameter.PRESENTATION_AREA_Value.F4_PA_CHARACTERISTIC);
			bool isBothArea = presentation_AREA_Value.Equals(SharedMetadataParameter.PRESENTATION_AREA_Value.F4_PA_CHARACTERISTIC_AND_RESULT);
			if (!isCharacteristicArea && !isBothArea)
			{
				return false;
			}
			return true;
		}

		// Mirror of isMemberAccessSortingArea for the result side: true for the result area or the
		// combined area, false for any other or unmappable value. setSelectorSorting uses it to
		// reject elements that also target results.
		[LineNumberTable(new byte[] { 161, 28, 123, 135, 102, 162, 108, 140 })]
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Protected | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal static bool isResultSortingArea(global::dramevel.ip.bi.@base.parameter.IParameter sortingType)
		{
			string valueWithDefault = sortingType.getChildList().getValueWithDefault(SharedMetadataParameter.PRESENTATION_AREA.getName(), EMPTY);
			global::dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.PRESENTATION_AREA_Value presentation_AREA_Value = SharedMetadataParameter.PRESENTATION_AREA_Value.get(valueWithDefault);
			if (presentation_AREA_Value == null)
			{
				return false;
			}
			bool isResultArea = presentation_AREA_Value.Equals(SharedMetadataParameter.PRESENTATION_AREA_Value.F4_PA_RESULT);
			bool isBothArea = presentation_AREA_Value.Equals(SharedMetadataParameter.PRESENTATION_AREA_Value.F4_PA_CHARACTERISTIC_AND_RESULT);
			if (!isResultArea && !isBothArea)
			{
				return false;
			}
			return true;
		}

		// Dispatches on the element's name to one of four setters and passes the element's child
		// list as the settings. The first three names are matched ignoring case, SORT_BY_DEFAULT
		// only exactly. Any other name, such as SORT_BY_HIERARCHY or SORT_BY_VALUE, returns
		// NOT_PROCESSED. So a command from setSortingByHierarchy passes the area screen but
		// changes nothing here.
		[LineNumberTable(new byte[]
		{
			160, 108, 122, 113, 122, 113,
			122, 113, 122, 209
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual global::dramevel.ip.bi.@base.command.ICommandResult processSelectorSortBy(global::dramevel.ip.bi.bics.dataaccess.consumer.selector.ICharacteristic characteristic, global::dramevel.ip.bi.@base.parameter.IParameter sortBy, global::dramevel.ip.bi.bics.dataaccess.consumer.selector.ISorting sorting)
		{
			if (global::java.lang.String.instancehelper_equalsIgnoreCase(SharedMetadataParameter.SORT_BY_CHARACTERISTIC_MEMBER.getName(), sortBy.getName()))
			{
				return setSortingByCharacteristicMember(characteristic, sortBy.getChildList(), sorting);
			}
			if (global::java.lang.String.instancehelper_equalsIgnoreCase(SharedMetadataParameter.SORT_BY_ATTRIBUTE_MEMBER.getName(), sortBy.getName()))
			{
				return setSortingByAttributeMember(characteristic, sortBy.getChildList(), sorting);
			}
			if (global::java.lang.String.instancehelper_equalsIgnoreCase(SharedMetadataParameter.SORT_BY_SELECTION.getName(), sortBy.getName()))
			{
				return setSortingBySelection(characteristic, sortBy.getChildList(), sorting);
			}
			if (SharedMetadataParameter.SORT_BY_DEFAULT.getName().Equals(sortBy.getName()))
			{
				return setSortingByDefault(characteristic, sortBy.getChildList(), sorting);
			}
			return global::dramevel.ip.bi.@base.command.CommandFactory.createCommandResult(global::dramevel.ip.bi.@base.command.ICommandResult.NOT_PROCESSED);
		}

		// Applies sorting by the characteristic's own members in a given presentation and
		// direction. Both must resolve; if either does not, sorting is left unchanged and
		// NOT_PROCESSED is returned.
		[LineNumberTable(new byte[]
		{
			160, 169, 118, 146, 118, 135, 102, 135,
			102, 210, 108, 104, 135, 107, 171, 173
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual global::dramevel.ip.bi.@base.command.ICommandResult setSortingByCharacteristicMember(global::dramevel.ip.bi.bics.dataaccess.consumer.selector.ICharacteristic characteristic, global::dramevel.ip.bi.@base.parameter.IParameterList command, global::dramevel.ip.bi.bics.dataaccess.consumer.selector.ISorting sorting)
		{
			string valueWithDefault = command.getValueWithDefault(SharedMetadataParameter.MEMBER_PRESENTATION.getName(), EMPTY);
			// First try: the presentation string is used as a key into the characteristic's own
			// presentations.
			global::dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation presentation = (global::dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation)characteristic.getPresentations().get(valueWithDefault);
			string valueWithDefault2 = command.getValueWithDefault(SharedMetadataParameter.DIRECTION.getName(), EMPTY);
			global::dramevel.ip.bi.bics.dataaccess.@base.constants.Sorting.Direction direction = global::dramevel.ip.bi.bics.dataaccess.@base.constants.Sorting.Direction.get(valueWithDefault2);
			// Fallback: parse the string as a Presentation constant and pick the closest of the
			// characteristic's presentations via searchForBestMatch. An unparseable string leaves
			// presentation null.
			if (presentation == null)
			{
				presentation = global::dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.get(valueWithDefault);
				if (presentation != null)
				{
					presentation = global::dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.searchForBestMatch(characteristic.getPresentations().unmodifiableList(), presentation);
				}
			}
			if (presentation != null && direction != null)
			{
				sorting.setSortByMembersPresentation(characteristic, presentation);
				sorting.setDirection(direction);
				// A successful change also empties any predefined member order; all four setters
				// end this way.
				if (sorting.hasPredefinedMembersOrder())
				{
					sorting.getPredefinedMembersOrder().clear();
				}
				return global::dramevel.ip.bi.@base.command.CommandFactory.createCommandResult(global::dramevel.ip.bi.@base.command.ICommandResult.PROCESSED);
			}
			return global::dramevel.ip.bi.@base.command.CommandFactory.createCommandResult(global::dramevel.ip.bi.@base.command.ICommandResult.NOT_PROCESSED);
		}

		// Applies sorting by the members of one attribute of the characteristic. The attribute is
		// resolved by name on the characteristic, and the presentation only among that attribute's
		// presentations, with no best-match fallback as for characteristic members. Direction,
		// attribute and presentation must all resolve; otherwise NOT_PROCESSED is returned and
		// sorting stays as it was.
		[LineNumberTable(new byte[]
		{
			160, 132, 118, 135, 118, 136, 119, 131,
			102, 180, 115, 105, 135, 107, 171, 173
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual global::dramevel.ip.bi.@base.command.ICommandResult setSortingByAttributeMember(global::dramevel.ip.bi.bics.dataaccess.consumer.selector.ICharacteristic characteristic, global::dramevel.ip.bi.@base.parameter.IParameterList command, global::dramevel.ip.bi.bics.dataaccess.consumer.selector.ISorting sorting)
		{
			string valueWithDefault = command.getValueWithDefault(SharedMetadataParameter.DIRECTION.getName(), EMPTY);
			global::dramevel.ip.bi.bics.dataaccess.@base.constants.Sorting.Direction direction = global::dramevel.ip.bi.bics.dataaccess.@base.constants.Sorting.Direction.get(valueWithDefault);
			string valueWithDefault2 = command.getValueWithDefault(SharedMetadataParameter.ATTRIBUTE.getName(), EMPTY);
			global::dramevel.ip.bi.bics.dataaccess.consumer.selector.IAttribute attribute = characteristic.getAttribute(valueWithDefault2);
			string valueWithDefault3 = command.getValueWithDefault(SharedMetadataParameter.MEMBER_PRESENTATION.getName(), EMPTY);
			global::dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation presentation = null;
			// An unknown attribute leaves presentation null, which the next check turns into
			// NOT_PROCESSED.
			if (attribute != null)
			{
				presentation = (global::dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation)attribute.getPresentations().get(valueWithDefault3);
			}
			if (presentation != null && direction != null && attribute != null)
			{
				// The attribute, not the characteristic, is passed as the owner of the
				// presentation.
				sorting.setSortByMembersPresentation(attribute, presentation);
				sorting.setDirection(direction);
				if (sorting.hasPredefinedMembersOrder())
				{
					sorting.getPredefinedMembersOrder().clear();
				}
				return global::dramevel.ip.bi.@base.command.CommandFactory.createCommandResult(global::dramevel.ip.bi.@base.command.ICommandResult.PROCESSED);
			}
			return global::dramevel.ip.bi.@base.command.CommandFactory.createCommandResult(global::dramevel.ip.bi.@base.command.ICommandResult.NOT_PROCESSED);
		}

		// Switches to sorting by selection with the given direction, but only if the sorting lists
		// Sorting.Type.SELECTION among its types. An unresolvable direction returns NOT_PROCESSED
		// with no message. A resolvable direction with an unlisted type adds a WARNING through the
		// selector's message manager, carrying the characteristic's text, and then returns
		// NOT_PROCESSED.
		[LineNumberTable(new byte[]
		{
			160, 206, 118, 135, 102, 117, 102, 135,
			107, 171, 173, 191, 20
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual global::dramevel.ip.bi.@base.command.ICommandResult setSortingBySelection(global::dramevel.ip.bi.bics.dataaccess.consumer.selector.ICharacteristic characteristic, global::dramevel.ip.bi.@base.parameter.IParameterList command, global::dramevel.ip.bi.bics.dataaccess.consumer.selector.ISorting sorting)
		{
			string valueWithDefault = command.getValueWithDefault(SharedMetadataParameter.DIRECTION.getName(), EMPTY);
			global::dramevel.ip.bi.bics.dataaccess.@base.constants.Sorting.Direction direction = global::dramevel.ip.bi.bics.dataaccess.@base.constants.Sorting.Direction.get(valueWithDefault);
			if (direction != null)
			{
				if (sorting.getTypes().contains(dramevel.ip.bi.bics.dataaccess.@base.constants.Sorting.Type.SELECTION))
				{
					sorting.setSortBySelection();
					sorting.setDirection(direction);
					if (sorting.hasPredefinedMembersOrder())
					{
						sorting.getPredefinedMembersOrder().clear();
					}
					return global::dramevel.ip.bi.@base.command.CommandFactory.createCommandResult(global::dramevel.ip.bi.@base.command.ICommandResult.PROCESSED);
				}
				((global::dramevel.ip.bi.@base.application.message.IMessageProducer)selectionObject.getMessageManagerBase()).addMessage(global::dramevel.ip.bi.@base.application.message.Level.WARNING, global::ikvm.runtime.Util.getClassFromTypeHandle(typeof(RequestedObjects).TypeHandle), "SortBySelection", new object[1] { characteristic.getText() });
			}
			return global::dramevel.ip.bi.@base.command.CommandFactory.createCommandResult(global::dramevel.ip.bi.@base.command.ICommandResult.NOT_PROCESSED);
		}

		// Same flow as setSortingBySelection for the default order, gated on Sorting.Type.DEFAULT.
		// The unlisted case posts a WARNING with the characteristic's text the same way.
		[LineNumberTable(new byte[]
		{
			160, 236, 118, 135, 102, 117, 102, 135,
			107, 171, 173, 191, 20
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual global::dramevel.ip.bi.@base.command.ICommandResult setSortingByDefault(global::dramevel.ip.bi.bics.dataaccess.consumer.selector.ICharacteristic characteristic, global::dramevel.ip.bi.@base.parameter.IParameterList command, global::dramevel.ip.bi.bics.dataaccess.consumer.selector.ISorting sorting)
		{
			string valueWithDefault = command.getValueWithDefault(SharedMetadataParameter.DIRECTION.getName(), EMPTY);
			global::dramevel.ip.bi.bics.dataaccess.@base.constants.Sorting.Direction direction = global::dramevel.ip.bi.bics.dataaccess.@base.constants.Sorting.Direction.get(valueWithDefault);
			if (direction != null)
			{
				if (sorting.getTypes().contains(dramevel.ip.bi.bics.dataaccess.@base.constants.Sorting.Type.DEFAULT))
				{
					sorting.setSortByDefault();
					sorting.setDirection(direction);
					if (sorting.hasPredefinedMembersOrder())
					{
						sorting.getPredefinedMembersOrder().clear();
					}
					return global::dramevel.ip.bi.@base.command.CommandFactory.createCommandResult(global::dramevel.ip.bi.@base.command.ICommandResult.PROCESSED);
				}
				((global::dramevel.ip.bi.@base.application.message.IMessageProducer)selectionObject.getMessageManagerBase()).addMessage(global::dramevel.ip.bi.@base.application.message.Level.WARNING, global::ikvm.runtime.Util.getClassFromTypeHandle(typeof(RequestedObjects).TypeHandle), "SortBySelection", new object[1] { characteristic.getText() });
			}
			return global::dramevel.ip.bi.@base.command.CommandFactory.createCommandResult(global::dramevel.ip.bi.@base.command.ICommandResult.NOT_PROCESSED);
		}

		// Sets EMPTY before any method can read it.
		static SortCommands()
		{
			EMPTY = "";
		}

		// Builds a command that sorts the characteristic by its own members in the given
		// presentation and direction. The element gets MEMBER_PRESENTATION, DIRECTION and a result
		// area, and setSortTarget then overwrites the area with the characteristic area. Fed back
		// through processCommand with the same selector, it takes the
		// setSortingByCharacteristicMember path. presentation and direction must not be null,
		// since their names are read.
		[LineNumberTable(new byte[] { 2, 140, 124, 124, 159, 1, 105 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual global::dramevel.ip.bi.@base.command.ICommandParameterList setSortingByMember(global::dramevel.ip.bi.bics.dataaccess.consumer.selector.ICharacteristic characteristic, global::dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation presentation, global::dramevel.ip.bi.bics.dataaccess.@base.constants.Sorting.Direction direction)
		{
			global::dramevel.ip.bi.@base.parameter.IParameter parameter = buildParameterElementWithChildList(SharedMetadataParameter.SORT_BY_CHARACTERISTIC_MEMBER);
			parameter.getChildList().set(SharedMetadataParameter.MEMBER_PRESENTATION.getName(), presentation.getName());
			parameter.getChildList().set(SharedMetadataParameter.DIRECTION.getName(), direction.getName());
			// This result area is replaced by the setSortTarget(command, false) call below.
			parameter.getChildList().set(SharedMetadataParameter.PRESENTATION_AREA.getName(), SharedMetadataParameter.PRESENTATION_AREA_Value.F4_PA_RESULT.getName());
			global::dramevel.ip.bi.@base.command.ICommandParameterList command = buildSortingCommand(characteristic, parameter);
			return setSortTarget(command, false);
		}

		// Like setSortingByMember but for an attribute's members. The attribute's name goes under
		// ATTRIBUTE, and processing resolves it back with characteristic.getAttribute. All four
		// arguments are dereferenced, so none may be null.
		[LineNumberTable(new byte[] { 20, 140, 124, 124, 125, 159, 1, 105 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual global::dramevel.ip.bi.@base.command.ICommandParameterList setSortingByAttribute(global::dramevel.ip.bi.bics.dataaccess.consumer.selector.ICharacteristic characteristic, global::dramevel.ip.bi.bics.dataaccess.consumer.selector.IAttribute attribute, global::dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation presentation, global::dramevel.ip.bi.bics.dataaccess.@base.constants.Sorting.Direction direction)
		{
			global::dramevel.ip.bi.@base.parameter.IParameter parameter = buildParameterElementWithChildList(SharedMetadataParameter.SORT_BY_ATTRIBUTE_MEMBER);
			parameter.getChildList().set(SharedMetadataParameter.ATTRIBUTE.getName(), attribute.getName());
			parameter.getChildList().set(SharedMetadataParameter.MEMBER_PRESENTATION.getName(), presentation.getName());
			parameter.getChildList().set(SharedMetadataParameter.DIRECTION.getName(), direction.getName());
			parameter.getChildList().set(SharedMetadataParameter.PRESENTATION_AREA.getName(), SharedMetadataParameter.PRESENTATION_AREA_Value.F4_PA_RESULT.getName());
			global::dramevel.ip.bi.@base.command.ICommandParameterList command = buildSortingCommand(characteristic, parameter);
			return setSortTarget(command, false);
		}

		// Builds a sort-by-selection command holding only DIRECTION and the area. When processed,
		// it takes effect only if the sorting lists Sorting.Type.SELECTION.
		[LineNumberTable(new byte[] { 38, 108, 124, 159, 1, 105 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual global::dramevel.ip.bi.@base.command.ICommandParameterList setSortingBySelection(global::dramevel.ip.bi.bics.dataaccess.consumer.selector.ICharacteristic characteristic, global::dramevel.ip.bi.bics.dataaccess.@base.constants.Sorting.Direction direction)
		{
			global::dramevel.ip.bi.@base.parameter.IParameter parameter = buildParameterElementWithChildList(SharedMetadataParameter.SORT_BY_SELECTION);
			parameter.getChildList().set(SharedMetadataParameter.DIRECTION.getName(), direction.getName());
			parameter.getChildList().set(SharedMetadataParameter.PRESENTATION_AREA.getName(), SharedMetadataParameter.PRESENTATION_AREA_Value.F4_PA_RESULT.getName());
			global::dramevel.ip.bi.@base.command.ICommandParameterList command = buildSortingCommand(characteristic, parameter);
			return setSortTarget(command, false);
		}

		// Builds a hierarchy sort command with no direction, only the area. processSelectorSortBy
		// has no branch for SORT_BY_HIERARCHY, so processing it in this class returns
		// NOT_PROCESSED.
		[LineNumberTable(new byte[] { 51, 108, 159, 1, 105 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual global::dramevel.ip.bi.@base.command.ICommandParameterList setSortingByHierarchy(global::dramevel.ip.bi.bics.dataaccess.consumer.selector.ICharacteristic characteristic)
		{
			global::dramevel.ip.bi.@base.parameter.IParameter parameter = buildParameterElementWithChildList(SharedMetadataParameter.SORT_BY_HIERARCHY);
			parameter.getChildList().set(SharedMetadataParameter.PRESENTATION_AREA.getName(), SharedMetadataParameter.PRESENTATION_AREA_Value.F4_PA_RESULT.getName());
			global::dramevel.ip.bi.@base.command.ICommandParameterList command = buildSortingCommand(characteristic, parameter);
			return setSortTarget(command, false);
		}

		// Only SET_SORTING, matched ignoring case, is handled. Any other command type is returned
		// as NOT_PROCESSED without being read further.
		[LineNumberTable(new byte[] { 160, 65, 103, 117, 170 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual global::dramevel.ip.bi.@base.command.ICommandResult processCommand(global::dramevel.ip.bi.@base.command.ICommandParameterList command)
		{
			string commandType = command.getCommandType();
			if (global::java.lang.String.instancehelper_equalsIgnoreCase(SharedMetadataCommands.SET_SORTING.getName(), commandType))
			{
				return setSelectorSorting(command);
			}
			return global::dramevel.ip.bi.@base.command.CommandFactory.createCommandResult(global::dramevel.ip.bi.@base.command.ICommandResult.NOT_PROCESSED);
		}

		// The processor identifier is null.
		public virtual string getName()
		{
			return null;
		}
	}
}
