/*
 * Extends the selector sorting so a query view can also be sorted by the value of a data cell. It
 * keeps the base class's state structure and adds the TYPE code "W", whose DATA_CELL_ID is looked
 * up among the owning query view's data cells. getTypes is overridden, so
 * getSupportedDirectionsForType and any base code that calls getTypes see four types instead of
 * three.
 */
using IKVM.Attributes;

namespace dramevel.ip.bi.bics.dataaccess.resource.impl.bi.queryview
{
	[Implements(new string[] { "dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.IProviderQvSorting" })]
	public class ProviderQvSorting : global::dramevel.ip.bi.bics.dataaccess.resource.impl.bi.selector.ProviderSorting, global::dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.IProviderQvSorting, global::dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderSorting, global::dramevel.ip.bi.bics.dataaccess.provider.@base.IProviderCapability
	{
		// Runs the static initializer of this class.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::System.Runtime.CompilerServices.SpecialName]
		public static void EnsureInitialized()
		{
		}

		// The base three types plus DATA_CELL_VALUE. One list is shared by every instance, and
		// getTypes hands it out as it is.
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
		private static global::java.util.List supportedTypes;

		// Query view whose data cell list getDataCell searches by id.
		protected internal ProviderQueryView queryView;

		static ProviderQvSorting()
		{
			supportedTypes = global::java.util.Arrays.asList(new object[4]
			{
				global::dramevel.ip.bi.bics.dataaccess.@base.constants.Sorting.Type.MEMBERS,
				global::dramevel.ip.bi.bics.dataaccess.@base.constants.Sorting.Type.HIERARCHY,
				global::dramevel.ip.bi.bics.dataaccess.@base.constants.Sorting.Type.SELECTION,
				global::dramevel.ip.bi.bics.dataaccess.@base.constants.Sorting.Type.DATA_CELL_VALUE
			});
		}

		public ProviderQvSorting(ProviderQueryView queryView, global::dramevel.ip.bi.bics.dataaccess.resource.impl.bi.selector.ProviderInfoObject baseObject, global::dramevel.ip.bi.@base.application.service.rfcproxy.IRfcStructure jcoSorting)
			: base(baseObject, jcoSorting)
		{
			this.queryView = queryView;
			// Runs after the base constructor, so VALUE comes after ATTRIBUTES and any selection
			// capabilities already in the list.
			capabilities.add((object)global::dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.ProviderQvSortingCapability.VALUE);
		}

		public virtual global::dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQvDataCell getDataCell()
		{
			// Returns null unless TYPE is "W". getType may first write member defaults when TYPE
			// is empty.
			if ((object)getType() != global::dramevel.ip.bi.bics.dataaccess.@base.constants.Sorting.Type.DATA_CELL_VALUE)
			{
				return null;
			}
			int @int = state.getInt("DATA_CELL_ID");
			return (global::dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQvDataCell)((global::dramevel.ip.bi.bics.dataaccess.resource.impl.bi.@base.IObjectListBase)(object)queryView.getDataCells()).getById(@int);
		}

		public virtual void set(global::dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQvDataCell dataCell)
		{
			// Writes only when the type or the cell differs. Cells are compared by reference, so
			// setting the current cell again raises no event. ATTRIBUTE_ID is cleared to 0 and
			// DIRECTION is kept. The cell must be a ProviderQvDataCell for its id to be read.
			if ((object)getType() != global::dramevel.ip.bi.bics.dataaccess.@base.constants.Sorting.Type.DATA_CELL_VALUE || (object)getDataCell() != (object)dataCell)
			{
				state.set("TYPE", "W");
				state.set("ATTRIBUTE_ID", 0);
				state.set("DATA_CELL_ID", ((ProviderQvDataCell)(object)dataCell).getId());
				raiseEvent(global::dramevel.ip.bi.bics.dataaccess.@base.constants.EventTypes.STATE_CHANGED);
			}
		}

		[Signature("(Lcom/sap/ip/bi/bics/dataaccess/base/constants/Sorting$Type;)Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/base/constants/Sorting$Direction;>;")]
		public virtual global::java.util.List getSupportedDirectionsForType(global::dramevel.ip.bi.bics.dataaccess.@base.constants.Sorting.Type type)
		{
			// Membership is checked against the virtual getTypes. A type listed there gets every
			// direction constant, and any other type gets an empty list.
			if (getTypes().contains((object)type))
			{
				return global::java.util.Arrays.asList((object[])global::dramevel.ip.bi.bics.dataaccess.@base.constants.Sorting.Direction.getAllConstants());
			}
			return global::java.util.Collections.emptyList();
		}

		public override global::java.util.List getTypes()
		{
			return supportedTypes;
		}
	}
}
