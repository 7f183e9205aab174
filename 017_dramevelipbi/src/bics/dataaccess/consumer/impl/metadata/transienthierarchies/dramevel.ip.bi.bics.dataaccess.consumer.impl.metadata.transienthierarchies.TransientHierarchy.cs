/*
 * Builds a hierarchy on top of a characteristic and holds at most one hierarchy definition at a
 * time, which createTransientHierarchyDefinition makes on demand by type and pairs with a
 * definition from the optional provider counterpart. The reported name comes from a regular
 * definition when one is set, and otherwise from the constructor. Text changes are copied to the
 * provider when one exists. The XML state methods share one lazily created StateSerializerHelper
 * tagged "TRANSIENT_HIERARCHY". DOM writing and reading use a serializer and a parser that a
 * factory creates from the characteristic's session anchor.
 */
using System;
using System.Runtime.CompilerServices;
using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.@base.service.xml;
using dramevel.ip.bi.bics.dataaccess.consumer.impl.metadata.transienthierarchies;
using dramevel.ip.bi.bics.dataaccess.consumer.metadata.transienthierarchies;
using dramevel.ip.bi.bics.dataaccess.consumer.metadata;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview;
namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.metadata.transienthierarchies
{
	using System.Runtime.CompilerServices;
	using IKVM.Attributes;
	/// <summary>
	/// Transient hirarchies to create a hierarchy artificially 
	/// </summary>
	[Implements(new string[] { "dramevel.ip.bi.bics.dataaccess.consumer.metadata.transienthierarchies.ITransientHierarchy", "dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.IObjectProviderAccess" })]
	public class TransientHierarchy : java.lang.Object, dramevel.ip.bi.bics.dataaccess.consumer.metadata.transienthierarchies.ITransientHierarchy, dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.IObjectProviderAccess
	{
		//####################################################################################
		// Transient HIERARCHY
		//####################################################################################
		/// <summary>
		/// The characteristic on which this hierarchy is defined
		/// </summary>
		[Modifiers(Modifiers.Private | Modifiers.Final)]private readonly dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.Characteristic characteristic;
		// Fallback name, returned by getHierarchyName whenever no regular definition is set.
		[Modifiers(Modifiers.Private | Modifiers.Final)]private readonly string name;
		// Not readonly, because setText replaces it after construction.
		private string text;
		/// <summary>
		/// The provider counterpart
		/// </summary>
		[Modifiers(Modifiers.Private | Modifiers.Final)]private readonly dramevel.ip.bi.bics.dataaccess.provider.metadata.optional.transienthierarchies.IProviderTransientHierarchy providerTransientHierarchy;
		/// <summary>
		/// The hierarchy definition to transform characteristic values into hierarchical structure
		/// </summary>
		private ITransientHierarchyDefinition transientHierarchyDefinition;
		// Starts out null and is created by whichever state method runs first; after that, all six
		// state methods reuse the same instance.
		private StateSerializerHelper serializerHelper;

		[LineNumberTable(new byte[] { 0, 104, 104, 103, 103, 103 }), MethodImpl(MethodImplOptions.NoInlining)]
		public TransientHierarchy(string name, string text, dramevel.ip.bi.bics.dataaccess.provider.metadata.optional.transienthierarchies.IProviderTransientHierarchy providerTransientHierarchy, dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.Characteristic characteristic)
		{
			// Nothing is checked here. A null provider is handled by
			// createTransientHierarchyDefinition and setText, but the characteristic must not be
			// null for writeStateIntoDom and readStateFromDom, because both call getSessionAnchor
			// on it.
			this.characteristic = characteristic;
			this.name = name;
			this.text = text;
			this.providerTransientHierarchy = providerTransientHierarchy;
		}

		public virtual dramevel.ip.bi.bics.dataaccess.provider.metadata.optional.transienthierarchies.IProviderTransientHierarchy getProviderTransientHierarchy()
		{
			return providerTransientHierarchy;
		}

		[LineNumberTable(new byte[] { 9, 127, 1, 147 }), MethodImpl(MethodImplOptions.NoInlining)]
		public virtual string getHierarchyName()
		{
			// Only a REGULAR definition supplies its own name, and the cast relies on that type
			// tag. For example, after createTransientHierarchyDefinition(REGULAR) the definition's
			// name is returned. After LEVEL_GROUP, or before any definition exists, the
			// constructor name is returned.
			if (transientHierarchyDefinition != null && transientHierarchyDefinition.getTransientHierarchyDefinitionType() == TransientHierarchyDefinitionType.REGULAR)
			{
				return ((RegularTransientHierarchyDefinition)transientHierarchyDefinition).getName();
			}
			
			return name;
		}

		// This method and the ones down to getMemberAccessHierarchy return fixed values. There is
		// no version, no time dependency or validity span, no non-unique leaves, no posted nodes
		// or member access, a default drill level of 0 and null alignment and visibility defaults.
		public virtual string getVersion()
		{
			return null;
		}

		public virtual bool isTimeDependent()
		{
			return false;
		}

		public virtual bool hasValidityTimeSpan()
		{
			return false;
		}

		public virtual java.util.Date getValidFrom()
		{
			return null;
		}

		public virtual java.util.Date getValidTo()
		{
			return null;
		}
    
		public virtual bool supportsNoneUniqueLeaves()
		{
			return false;
		}

		// Returns the characteristic passed to the constructor as its metadata interface.
		public virtual dramevel.ip.bi.bics.dataaccess.consumer.metadata.IMdCharacteristic getMdCharacteristic()
		{
			return characteristic;
		}

		public virtual int getDefaultDrillLevel()
		{
			return 0;
		}

		public virtual Alignment getDefaultNodeAlignment()
		{
			return null;
		}

		public virtual bool supportsPostedNodes()
		{
			return false;
		}

		public virtual Visibility getDefaultForMemberOfPostedNodeVisibility()
		{
			return null;
		}

		public virtual bool supportsMemberOfPostedNodeVisibilityChange()
		{
			return false;
		}

		public virtual bool supportsMemberAccess()
		{
			return false;
		}

		public virtual dramevel.ip.bi.bics.dataaccess.consumer.selector.hierarchy.IHierarchy getMemberAccessHierarchy()
		{
			return null;
		}

		[LineNumberTable(144), MethodImpl(MethodImplOptions.NoInlining)]
		public virtual string getName()
		{
			// Delegates so that getName and getHierarchyName always agree, including after a
			// regular definition supplies a new name.
			return getHierarchyName();
		}

		public virtual bool hasAlternativeName()
		{
			return false;
		}

		public virtual string getAlternativeName()
		{
			return null;
		}

		public virtual string getText()
		{
			return text;
		}

		/// <summary>
		/// Creates a new transient hierarchy definition of the given type
		/// </summary>
		[LineNumberTable(new byte[] { 114, 102, 98, 107, 141, 107, 108, 112, 108, 112, 108, 112, 113, 112, 177, 108, 135 }), MethodImpl(MethodImplOptions.NoInlining)]
		public virtual ITransientHierarchyDefinition createTransientHierarchyDefinition(TransientHierarchyDefinitionType type)
		{
			// A null type is rejected before the provider is asked for anything, so no provider
			// definition is created for it.
			if (type == null)
			{
				throw new java.lang.IllegalArgumentException("Given hierarchy definition type is not supported");
			}

			dramevel.ip.bi.bics.dataaccess.provider.metadata.optional.transienthierarchies.IProviderTransientHierarchyDefinition providerDefinition = null;

			// The provider is optional. Without it, providerDefinition stays null and is handed to
			// the definition constructors as null.
			if (providerTransientHierarchy != null)
			{
				// The provider definition is created first, so the consumer definition built below
				// can wrap it.
				providerDefinition = providerTransientHierarchy.createTransientHierarchyDefinition(type);
			}

			if (type == TransientHierarchyDefinitionType.LEVEL_GROUP)
			{
				transientHierarchyDefinition = new LevelBasedTransientHierarchyDefinition(providerDefinition);
			}
			else if (type == TransientHierarchyDefinitionType.SELECTION)
			{
				transientHierarchyDefinition = new SelectionTransientHierarchyDefinition(providerDefinition);
			}
			else if (type == TransientHierarchyDefinitionType.CONDITIONAL)
			{
				transientHierarchyDefinition = new ConditionalTransientHierarchyDefinition(providerDefinition);
			}
			else if (type == TransientHierarchyDefinitionType.MULTI)
			{
            // The provider definition is cast to the multi interface. A null value casts without
            // error, but a provider object of another type would throw InvalidCastException.
            transientHierarchyDefinition = new MultiTransientHierarchyDefinition((dramevel.ip.bi.bics.dataaccess.provider.metadata.optional.transienthierarchies.IProviderMultiTransientHierarchyDefinition)providerDefinition);
			}
			else if (type == TransientHierarchyDefinitionType.REGULAR)
			{
				// REGULAR is the only type that does not use the provider definition; it receives
				// this hierarchy itself.
				transientHierarchyDefinition = new RegularTransientHierarchyDefinition(this);
			}

			// Each call replaces the stored definition, so any earlier definition is no longer
			// reachable from this hierarchy. The back reference is set on whatever definition the
			// field now holds.
			transientHierarchyDefinition.setHierarchy(this);

			return transientHierarchyDefinition;
		}

		public virtual ITransientHierarchyDefinition getTransientHierarchyDefinition()
		{
			return transientHierarchyDefinition;
		}

		// Returns the same object as getProviderTransientHierarchy, which may be null.
		public virtual object getProviderObject()
		{
			return providerTransientHierarchy;
		}

		// Reports true unconditionally.
		public virtual bool isTransient()
		{
			return true;
		}

		[LineNumberTable(new byte[] { 160, 98, 103, 107, 140 }), MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setText(string text)
		{
			this.text = text;
			// The local text is updated even when there is no provider. The provider copy is only
			// updated when one exists.
			if (getProviderTransientHierarchy() != null)
			{
				getProviderTransientHierarchy().setText(text);
			}
		}

		[LineNumberTable(new byte[] { 160, 106, 107, 145 }), MethodImpl(MethodImplOptions.NoInlining)]
		public virtual string getStateXml(long mode)
		{
			// Lazy creation, repeated in each state method, so any of them can run first. Every
			// helper is created with the same tag, so the order of calls does not matter.
			if (serializerHelper == null)
			{
				serializerHelper = new StateSerializerHelper(this, "TRANSIENT_HIERARCHY");
			}
			return serializerHelper.getStateXml(mode);
		}

		[LineNumberTable(new byte[] { 160, 114, 107, 145, 109 }), MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void getStateXml(java.io.OutputStream outputStream, long mode)
		{
			if (serializerHelper == null)
			{
				serializerHelper = new StateSerializerHelper(this, "TRANSIENT_HIERARCHY");
			}
			serializerHelper.getStateXml(outputStream, mode);
		}

		[LineNumberTable(new byte[] { 160, 122, 107, 145 }), MethodImpl(MethodImplOptions.NoInlining)]
		public virtual IDomReader getStateDomReader(long mode)
		{
			if (serializerHelper == null)
			{
				serializerHelper = new StateSerializerHelper(this, "TRANSIENT_HIERARCHY");
			}
			return serializerHelper.getStateDomReader(mode);
		}

		public virtual bool supportsSetState()
		{
			// Returns true, matching the three setStateByXml overloads below, which all forward to
			// the shared helper.
			return true;
		}

		[LineNumberTable(new byte[] { 160, 135, 107, 145, 108 }), MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setStateByXml(string xml)
		{
			if (serializerHelper == null)
			{
				serializerHelper = new StateSerializerHelper(this, "TRANSIENT_HIERARCHY");
			}
			serializerHelper.setStateByXml(xml);
		}

		[LineNumberTable(new byte[] { 160, 143, 107, 145, 108 }), MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setStateByXml(java.io.InputStream inputStream)
		{
			if (serializerHelper == null)
			{
				serializerHelper = new StateSerializerHelper(this, "TRANSIENT_HIERARCHY");
			}
			serializerHelper.setStateByXml(inputStream);
		}

		[LineNumberTable(new byte[] { 160, 151, 107, 145, 108 }), MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setStateByXml(IDomReader reader)
		{
			if (serializerHelper == null)
			{
				serializerHelper = new StateSerializerHelper(this, "TRANSIENT_HIERARCHY");
			}
			serializerHelper.setStateByXml(reader);
		}

		[LineNumberTable(new byte[] { 160, 159, 123, 105 }), MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void writeStateIntoDom(IDomWriter domWriter, long xmlMode)
		{
			// A new serializer is obtained from the factory on every call, keyed by the
			// characteristic's session anchor. This hierarchy passes itself so the serializer can
			// read its state.
			dramevel.ip.bi.bics.dataaccess.consumer.impl.@base.IStateDomSerializer stateDomSerializer = (dramevel.ip.bi.bics.dataaccess.consumer.impl.@base.IStateDomSerializer)dramevel.ip.bi.bics.dataaccess.consumer.impl.@base.IStateDomSerializer.FACTORY.instantiateObject(characteristic.getSessionAnchor());

			stateDomSerializer.serializeTransientHierarchy(this, domWriter, xmlMode);
		}

		[LineNumberTable(new byte[] { 159, 73, 163, 123 }), MethodImpl(MethodImplOptions.NoInlining)]
		public bool readStateFromDom(IDomReader domReader, bool defaultState)
		{
			// The flag is turned into 0 or 1 and compared with 0 again below, so the parser
			// receives the same value. For example, true becomes 1, and 1 != 0 gives true.
			int noDefaultState = defaultState ? 1 : 0;
			dramevel.ip.bi.bics.dataaccess.consumer.impl.@base.IStateDomParser stateDomParser = (dramevel.ip.bi.bics.dataaccess.consumer.impl.@base.IStateDomParser)dramevel.ip.bi.bics.dataaccess.consumer.impl.@base.IStateDomParser.FACTORY.instantiateObject(characteristic.getSessionAnchor());

			// Returns the parser's boolean result unchanged. Like writing, parsing uses a fresh
			// instance from the factory for the characteristic's session anchor.
			return stateDomParser.parseTransientHierarchy(this, domReader, noDefaultState != 0);
		}
	}
}
