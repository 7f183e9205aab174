/*
 * Turns a variable's metadata structure into the selection capabilities and literal presentations
 * it supports. The constructor reads VARTYP and VPARSEL once and fills two lists. It rejects any
 * VARTYP other than "1" or "2" with a runtime exception. After that, only the three-argument
 * constructor adds to the lists. The query methods answer from these lists, and the getters return
 * the lists themselves.
 */
using System;

namespace dramevel.ip.bi.bics.dataaccess.resource.impl.bi.selector.variableprocessor
{
	public class ProviderVariableSelectionCapabilities : java.lang.Object, dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.IProviderSelectionCapabilities
	{
		
		/// <summary>
		/// Filled only during construction; supports() answers by membership in this list, so the
		/// order of adding does not matter.
		/// </summary>
		private java.util.List capabilities; // List<ProviderSelectionCapabilitiesCapability>
		
		/// <summary>
		/// Holds DISPLAY_KEY alone when VARTYP is "1" and VPARSEL is "I" or "S", and stays empty
		/// otherwise.
		/// </summary>
		private java.util.List literalPresentations; // List<Presentation>
		
		public ProviderVariableSelectionCapabilities(dramevel.ip.bi.@base.application.service.rfcproxy.IRfcStructure metaData, dramevel.ip.bi.@base.application.service.rfcproxy.IRfcStructure characteristicMetaData)
		{
			capabilities = new java.util.ArrayList();
			literalPresentations = new java.util.ArrayList();
			// The comparisons put the literal first, so a null VARTYP or VPARSEL just fails them,
			// and a null VARTYP ends in the exception below.
			string vartyp = metaData.getString("VARTYP");
			string parsel = metaData.getString("VPARSEL");
			if ("1".Equals(vartyp))
			{
				if ("I".Equals(parsel))
				{
					capabilities.add(dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.ProviderSelectionCapabilitiesCapability.INTERVAL);
					literalPresentations.add(dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.DISPLAY_KEY);
				}
				else if ("M".Equals(parsel))
				{
					capabilities.add(dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.ProviderSelectionCapabilitiesCapability.SINGLE_MEMBER);
					capabilities.add(dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.ProviderSelectionCapabilitiesCapability.MULTIPLE_COMPONENTS);
				}
				else if ("S".Equals(parsel))
				{
					capabilities.add(dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.ProviderSelectionCapabilitiesCapability.SINGLE_MEMBER);
					capabilities.add(dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.ProviderSelectionCapabilitiesCapability.INTERVAL);
					capabilities.add(dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.ProviderSelectionCapabilitiesCapability.RANGE);
					capabilities.add(dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.ProviderSelectionCapabilitiesCapability.EXCLUDING);
					capabilities.add(dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.ProviderSelectionCapabilitiesCapability.MULTIPLE_COMPONENTS);
					literalPresentations.add(dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.DISPLAY_KEY);
					if (!metaData.getBoolean("STATE_VARIABLE"))
					{
						capabilities.add(dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.ProviderSelectionCapabilitiesCapability.PATTERN);
					}
				}
				else
				{
					capabilities.add(dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.ProviderSelectionCapabilitiesCapability.SINGLE_MEMBER);
				}
				// hasField is tested first so getBoolean is only asked for a field the structure
				// has; this check follows every VPARSEL branch under VARTYP "1".
				if (characteristicMetaData.hasField("NO_MASTER_DATA") && characteristicMetaData.getBoolean("NO_MASTER_DATA"))
				{
					capabilities.add(dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.ProviderSelectionCapabilitiesCapability.SINGLE_MEMBER_LITERALS);
				}
			}
			else if ("2".Equals(vartyp))
			{
				capabilities.add(dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.ProviderSelectionCapabilitiesCapability.NODE);
				if ("M".Equals(parsel))
				{
					capabilities.add(dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.ProviderSelectionCapabilitiesCapability.MULTIPLE_COMPONENTS);
				}
			}
			else
			{
				// Every branch above adds at least one capability, so each constructed instance
				// has a non-empty capability list.
				throw new dramevel.ip.bi.bics.exceptions.BicsBaseRuntimeException("Invalid vartyp: " + vartyp);
			}
		}
		
		/// <summary>
		/// Runs the two-argument logic first, then appends NODE_CAN_BE_USED_FLAT when the flag is
		/// set, whatever VARTYP was.
		/// </summary>
		public ProviderVariableSelectionCapabilities(dramevel.ip.bi.@base.application.service.rfcproxy.IRfcStructure metaData, dramevel.ip.bi.@base.application.service.rfcproxy.IRfcStructure characteristicMetaData, bool supportsHierarchyFlatMode) : this(metaData, characteristicMetaData)
		{
			bool supportsFlatMode = supportsHierarchyFlatMode;
			if (supportsFlatMode)
			{
				capabilities.add(dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.ProviderSelectionCapabilitiesCapability.NODE_CAN_BE_USED_FLAT);
			}
		}
		
		public virtual java.util.List /* List<Presentation> */  getSupportedLiteralPresentations()
		{
			return literalPresentations;
		}
		
		/// <summary>
		/// Returns null rather than an empty list, so callers must check before iterating.
		/// </summary>
		public virtual java.util.List getAttributesForSelection()
		{
			return null;
		}
		
		public virtual dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.IProviderSelectionCapabilities getAttributeSelectionCapabilities(dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderAttribute attribute)
		{
			return null;
		}
		
		public virtual bool supports(dramevel.ip.bi.bics.dataaccess.provider.@base.CapabilityBase capability)
		{
			return capabilities.contains(capability);
		}
		
		/// <summary>
		/// Returns the internal list itself, so a caller that changes it also changes what
		/// supports() reports.
		/// </summary>
		public virtual java.util.List /* List<ProviderSelectionCapabilitiesCapability> */  getSupportedCapabilities()
		{
			return capabilities;
		}
	}
}
