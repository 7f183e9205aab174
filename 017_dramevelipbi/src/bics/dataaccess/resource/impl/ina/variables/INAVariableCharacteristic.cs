/*
 * Represents a characteristic that belongs to a member variable of a query view, rather than an
 * ordinary result-set characteristic. The constructor wraps a single dimension and stores the
 * variable. It takes the member value type from the variable and reads an application property
 * that decides whether member reads bypass the cache. Selection capabilities for member access and
 * for selection state are built lazily from the variable's JSON; member access prefers an override
 * filter capability when one is set. Every result-set access mode operation is refused with an
 * unsupported-operation exception.
 */
namespace dramevel.ip.bi.bics.dataaccess.resource.impl.ina.variables
{
	using IKVM.Attributes;
	using System.ComponentModel;
	using System.Runtime.CompilerServices;
	using java.lang;
	using java.util;
	using dramevel.ip.bi.@base.application.@base;
	using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
	using dramevel.ip.bi.bics.dataaccess.provider.@base;
	using dramevel.ip.bi.bics.dataaccess.provider.metadata;
	using dramevel.ip.bi.bics.dataaccess.provider.metadata.optional;
	using dramevel.ip.bi.bics.dataaccess.provider.queryview;
	using dramevel.ip.bi.bics.dataaccess.provider.selector;
	using dramevel.ip.bi.bics.dataaccess.provider.selector.optional;
	using dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members;
	using dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview;
	using dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.selection;
	using dramevel.ip.bi.bics.json.api;
	[Implements(new string[] { "dramevel.ip.bi.bics.dataaccess.resource.impl.ina.variables.IINAVariableCharacteristic", "dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderSelectionStateSupport" })]
	public class INAVariableCharacteristic : INAQvHierarchyCharacteristic, IINAVariableCharacteristic, IProviderCharacteristic, IProviderInfoObject, IProviderMdInfoObject, IObject, IProviderMdCharacteristic, IProviderMemberAccessSupport, IProviderMdMemberAccessSupport, IProviderCapability, IProviderSelectionStateSupport
	{
		// Same text as the message thrown by the four result-set access mode methods below, since
		// a variable characteristic has no such modes.
		private const string RESULTSET_ACCESS_MODES_NOT_SUPPORTED = "ResultSetAccessModes not supported for VariableCharacteristics";

		private INACharacteristicMemberVariable variable;

		// Read once in the constructor and returned by ignoreCache. The false argument there makes
		// the property default to false when it is not set.
		private bool ignoreCacheForVariableMembers;

		[MethodImpl(MethodImplOptions.NoInlining), SpecialName]
		public static void esr()
		{
		}

		// The dimension is handed to the base as a one-element list, so this characteristic always
		// spans exactly one dimension.
		[LineNumberTable(new byte[]
		{
			159, 178, 243, 59, 235, 70, 103, 108, 
			127, 2
		})]
		internal INAVariableCharacteristic(INAQueryView aQueryView, INACharacteristicMemberVariable var, INADimension aDimension, IJsonObject jsonObject, IJsonArray descriptorsJson) : base(aQueryView, Collections.singletonList(aDimension), jsonObject, descriptorsJson)
		{
			this.variable = var;
			// memberValueType is inherited; setting it from the variable makes member values
			// follow the variable's value type.
			memberValueType = var.getValueType();
			this.ignoreCacheForVariableMembers = base.getQueryView().getApplication().getProperties().getBooleanValue("PROPERTY_IGNORE_CACHE_FOR_VARIABLE_MEMBERS_HANA", false);
		}

		public virtual INACharacteristicMemberVariable getVariable()
		{
			return this.variable;
		}

		[HideFromJava]
		IProviderComponentList IProviderMemberAccessSupport.createSelectionComponentList()
		{
			return this.createSelectionComponentList();
		}

		[LineNumberTable(new byte[]
		{
			159, 191, 107, 118, 107, 135, 159, 13
		})]
		public override global::dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.IProviderSelectionCapabilities getMemberAccessSelectionCapabilities()
		{
			// Built on the first call and cached, so a filter capability set after that first call
			// no longer changes the result.
			if (this.selectionCapabilities == null)
			{
				IJsonObject filterCapability = this.variable.jsonObject.getJSONObject("FilterCapability");
				// A filter capability set on the characteristic itself wins over the variable's
				// FilterCapability JSON, while MultipleValues is still read from the variable.
				if (this.getFilterCapability() != null)
				{
					filterCapability = this.getFilterCapability();
				}
				this.selectionCapabilities = new INAQvCharacteristicSelectionCapabilities(this, filterCapability, this.variable.jsonObject.getBoolean("MultipleValues"), CapabilityMode.MEMBERACCESS);
			}
			return this.selectionCapabilities;
		}

		public override bool supportsSelectionState()
		{
			return true;
		}

		[LineNumberTable(new byte[]
		{
			11, 107, 118, 159, 13
		})]
		public override IProviderSelectionCapabilities getSelectionStateCapabilities()
		{
			// Unlike member access, selection state always uses the variable's own
			// FilterCapability and ignores any override; it is also cached after the first call.
			if (this.selectionStateCapabilities == null)
			{
				IJsonObject filterCapability = this.variable.jsonObject.getJSONObject("FilterCapability");
				this.selectionStateCapabilities = new INAQvCharacteristicSelectionCapabilities(this, filterCapability, this.variable.jsonObject.getBoolean("MultipleValues"), CapabilityMode.SELECTION);
			}
			return this.selectionStateCapabilities;
		}

		public override bool isVariableCharacteristic()
		{
			return true;
		}

		// Callers should check this before using the access mode methods below, which all throw.
		public override bool supportsResultSetAccessModes()
		{
			return false;
		}

		[Signature("()Ljava/util/List<+Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/IQvResultSetAccessMode;>;")]
		[LineNumberTable(89)]
		public override List getResultSetAccessModes()
		{
			throw Throwable.__unmap(new UnsupportedOperationException("ResultSetAccessModes not supported for VariableCharacteristics"));
		}

		[LineNumberTable(94)]
		public override IQvResultSetAccessMode getDefaultResultSetAccessMode()
		{
			throw Throwable.__unmap(new UnsupportedOperationException("ResultSetAccessModes not supported for VariableCharacteristics"));
		}

		[LineNumberTable(99)]
		public override IQvResultSetAccessMode getResultSetAccessMode()
		{
			throw Throwable.__unmap(new UnsupportedOperationException("ResultSetAccessModes not supported for VariableCharacteristics"));
		}

		[LineNumberTable(104)]
		public override void setResultSetAccessMode(IQvResultSetAccessMode mode)
		{
			throw Throwable.__unmap(new UnsupportedOperationException("ResultSetAccessModes not supported for VariableCharacteristics"));
		}

		// Lets the base class decide, per characteristic, whether member reads skip the cache,
		// using the property read in the constructor.
		protected internal override bool ignoreCache()
		{
			return this.ignoreCacheForVariableMembers;
		}

		[HideFromJava]
		IProviderLiteralMember IProviderMemberAccessSupport.createPresentationLiteralMember()
		{
			return this.createPresentationLiteralMember();
		}

		[HideFromJava]
		static INAVariableCharacteristic()
		{
			INAQvHierarchyCharacteristic.dla();
		}

		// Routes the interface call through __nabc133dee23973bfe43a6e7b to the public override, so
		// interface callers get the same lazily built capabilities.
		[HideFromJava]
		IProviderSelectionCapabilities IProviderMemberAccessSupport.getMemberAccessSelectionCapabilities()
		{
			return this.__nabc133dee23973bfe43a6e7b();
		}

		[Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic), LineNumberTable(1), EditorBrowsable(EditorBrowsableState.Never), NameSig("getMemberAccessSelectionCapabilities", "()Ldramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.IProviderSelectionCapabilities;")]
		public virtual IProviderSelectionCapabilities __nabc133dee23973bfe43a6e7b()
		{
			return this.getMemberAccessSelectionCapabilities();
		}

		// The explicit interface version returns the query view held by the base class.
		[Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic), LineNumberTable(1), EditorBrowsable(EditorBrowsableState.Never)]
		IProviderQueryView IINAVariableCharacteristic.getQueryView()
		{
			return base.getQueryView();
		}
	}
}
