/*
 * Builds the list of selection capabilities that a drillable info object supports. The list is
 * either derived from the object itself or translated from a given list of variable selection
 * capabilities. The first constructor gives measure structures a fixed core set, while other
 * objects get a set that grows with node support and member value type. The list is reached
 * through the capabilities property and returned as is by getSupportedCapabilities, so subclass
 * constructors can edit it after this constructor has filled it.
 */
namespace dramevel.ip.bi.bics.poly.provider.feat.selection
{
	using ProviderSelectionCapabilitiesCapability = dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.ProviderSelectionCapabilitiesCapability;
	using PolyVariableSelectionCapability = dramevel.ip.bi.bics.poly.api.types.PolyVariableSelectionCapability;
	using IMokuDrillable = dramevel.ip.bi.bics.poly.provider.obj.infoObj.drillable.IMokuDrillable;
	using IMokuMeasureStructure = dramevel.ip.bi.bics.poly.provider.obj.measure.structure.IMokuMeasureStructure;
	using ValueType = dramevel.ip.bi.@base.application.@base.ValueType;
	using List = java.util.List;
	using ArrayList = java.util.ArrayList;
	using Iterator = java.util.Iterator;

	public class MokuInfoObjectSelectionCapability : AbstractMokuInfoObjectSelectionCapability
	{
		/// <summary>
		/// Backing list for the capabilities property; it is a plain ArrayList and may hold the
		/// same capability more than once.
		/// </summary>
		internal List capabilityList;
		private IMokuDrillable infoObject;

		public MokuInfoObjectSelectionCapability(IMokuDrillable infoObject)
		{
			if ((object)infoObject is IMokuMeasureStructure)
			{
				// Measure structures get MULTIPLE_COMPONENTS, EXCLUDING and SINGLE_MEMBER, plus
				// NODE and EXCLUDING_NODES when the query view allows node selection. The capacity
				// of 3 is only an initial size, and the list grows to 5 when node selection is
				// allowed.
				capabilityList = new ArrayList(3);
				capabilities.add((object)ProviderSelectionCapabilitiesCapability.MULTIPLE_COMPONENTS);
				capabilities.add((object)ProviderSelectionCapabilitiesCapability.EXCLUDING);
				capabilities.add((object)ProviderSelectionCapabilitiesCapability.SINGLE_MEMBER);
				if (infoObject.getQueryView().getStaticCapabilities().getSelectionCapabilities().supportsNodeSelection())
				{
					capabilities.add((object)ProviderSelectionCapabilitiesCapability.NODE);
					capabilities.add((object)ProviderSelectionCapabilitiesCapability.EXCLUDING_NODES);
				}
			}
			else
			{
				// Every other drillable starts with four capabilities, adding
				// SINGLE_MEMBER_LITERALS, and also gets NODE when node selection is supported.
				capabilityList = new ArrayList();
				capabilities.add((object)ProviderSelectionCapabilitiesCapability.MULTIPLE_COMPONENTS);
				capabilities.add((object)ProviderSelectionCapabilitiesCapability.EXCLUDING);
				capabilities.add((object)ProviderSelectionCapabilitiesCapability.SINGLE_MEMBER);
				capabilities.add((object)ProviderSelectionCapabilitiesCapability.SINGLE_MEMBER_LITERALS);
				if (infoObject.getQueryView().getStaticCapabilities().getSelectionCapabilities().supportsNodeSelection())
				{
					capabilities.add((object)ProviderSelectionCapabilitiesCapability.NODE);
				}
				// String members add PATTERN and get RANGE and INTERVAL only when string range
				// selection is supported. Any other value type, such as a numeric one, always gets
				// RANGE and INTERVAL.
				if ((object)infoObject.getMemberValueType() == (object)ValueType.STRING)
				{
					capabilities.add((object)ProviderSelectionCapabilitiesCapability.PATTERN);
					if (infoObject.getQueryView().getStaticCapabilities().getSelectionCapabilities().supportsStringRangeSelection())
					{
						capabilities.add((object)ProviderSelectionCapabilitiesCapability.RANGE);
						capabilities.add((object)ProviderSelectionCapabilitiesCapability.INTERVAL);
					}
				}
				else
				{
					capabilities.add((object)ProviderSelectionCapabilitiesCapability.RANGE);
					capabilities.add((object)ProviderSelectionCapabilitiesCapability.INTERVAL);
				}
			}
			this.infoObject = infoObject;
		}

		/// <summary>
		/// Translates each variable selection capability, and an entry outside the five handled
		/// values adds nothing. For example, [SINGLE_VALUE, RANGE] yields SINGLE_MEMBER,
		/// SINGLE_MEMBER, INTERVAL, RANGE, EXCLUDING.
		/// </summary>
		public MokuInfoObjectSelectionCapability(IMokuDrillable infoObject, List capabilities)
		{
			capabilityList = new ArrayList();
			Iterator iterator = capabilities.iterator();
			while (iterator.hasNext())
			{
				// Every element of the input list has to be a PolyVariableSelectionCapability, or
				// this cast throws.
				PolyVariableSelectionCapability capability = (PolyVariableSelectionCapability)(object)iterator.next();
				if ((object)capability == (object)PolyVariableSelectionCapability.MULTIPLE)
				{
					this.capabilities.add((object)ProviderSelectionCapabilitiesCapability.MULTIPLE_COMPONENTS);
				}
				if ((object)capability == (object)PolyVariableSelectionCapability.SINGLE_VALUE)
				{
					this.capabilities.add((object)ProviderSelectionCapabilitiesCapability.SINGLE_MEMBER);
				}
				if ((object)capability == (object)PolyVariableSelectionCapability.NODE_SELECTION)
				{
					this.capabilities.add((object)ProviderSelectionCapabilitiesCapability.NODE);
				}
				if ((object)capability == (object)PolyVariableSelectionCapability.INTERVAL)
				{
					this.capabilities.add((object)ProviderSelectionCapabilitiesCapability.INTERVAL);
				}
				if ((object)capability == (object)PolyVariableSelectionCapability.RANGE)
				{
					// RANGE implies four provider capabilities at once, so it overlaps with what
					// SINGLE_VALUE and INTERVAL add.
					this.capabilities.add((object)ProviderSelectionCapabilitiesCapability.SINGLE_MEMBER);
					this.capabilities.add((object)ProviderSelectionCapabilitiesCapability.INTERVAL);
					this.capabilities.add((object)ProviderSelectionCapabilitiesCapability.RANGE);
					this.capabilities.add((object)ProviderSelectionCapabilitiesCapability.EXCLUDING);
				}
			}
			this.infoObject = infoObject;
		}

		protected internal List capabilities
		{
			get
			{
				return capabilityList;
			}
			internal set
			{
				capabilityList = value;
			}
		}

		/// <summary>
		/// Returns the live list and not a copy, so any change a caller makes shows up in later
		/// calls.
		/// </summary>
		public override List getSupportedCapabilities()
		{
			return capabilities;
		}

		public override IMokuDrillable getInfoObject()
		{
			return infoObject;
		}
	}
}
