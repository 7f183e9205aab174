/*
 * Builds a query view that blends several source query views into one.
 * createProviderServiceDescription turns the stored blend specification into a provider blend
 * specification: a primary source plus mappings that pair characteristics of secondary views with
 * those of the primary. That specification comes either from XML, parsed by
 * parseBlendSpecification and its helpers, or from an in-memory specification, and each source
 * view named in the XML is created by initializeBlendingSource. getSources lazily wraps the
 * provider's blending sources. copyState and copyStateTo use those wrappers to fill name mappings
 * for a view state converter, so that state can move between this view and a source or another
 * blended view.
 */
using System.Runtime.CompilerServices;
using System.Collections.Generic;
using System.Collections;
using System.ComponentModel;
using System;
using java.util;
using IKVM.Attributes;
namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.blending
{
	/// <summary>
	/// Query view over a blended provider view. It narrows several QueryView results to their
	/// blending types and adds the blend specification parsing, source list, capability and
	/// state-copy logic. The explicit interface members near the end forward to the class's own
	/// methods.
	/// </summary>
	[Implements(new string[] { "dramevel.ip.bi.bics.dataaccess.consumer.queryview.blending.IBlendedQueryView" })]
	public class BlendedQueryView : QueryView, dramevel.ip.bi.bics.dataaccess.consumer.queryview.blending.IBlendedQueryView, dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQueryView, dramevel.ip.bi.bics.dataaccess.consumer.selector.ISelector, dramevel.ip.bi.@base.service.xml.IStateSerializer, dramevel.ip.bi.@base.service.xml.IStateDomReader, dramevel.ip.bi.@base.service.xml.IStateDomWriter, dramevel.ip.bi.@base.application.service.ISystemService, dramevel.ip.bi.@base.application.service.IServiceBase, dramevel.ip.bi.@base.application.service.IService, dramevel.ip.bi.@base.service.session.ISessionBoundObject, dramevel.ip.bi.bics.dataaccess.consumer.km.metadata.IMetaObject, dramevel.ip.bi.@base.application.@base.IObject, dramevel.ip.bi.bics.dataaccess.@base.ILifeCycleInformation, dramevel.ip.bi.bics.dataaccess.consumer.km.IDocumentsEnabled, dramevel.ip.bi.@base.@event.IEventSource, dramevel.ip.bi.@base.application.variableprocessor.IVariableRequestor, dramevel.ip.bi.@base.command.ICommandProcessor, dramevel.ip.bi.@base.command.ICommandProcessorIdentifier, dramevel.ip.bi.@base.application.rri.ISender, dramevel.ip.bi.bics.dataaccess.@base.ICustomParameterContainer, dramevel.ip.bi.@base.application.service.ISupportInfoWriter, dramevel.ip.bi.bics.dataaccess.consumer.selector.IStructureContainer, dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsResultSetManagerSimple, dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristicContainer
	{
		// Event type created in the static constructor as a child of EventTypes.STATE_CHANGED. It
		// is the parent of the two other blending event types below.
		internal static dramevel.ip.bi.@base.@event.EventType EVENT_BLEND_SPECIFICATION_CHANGED;
		// Child of EVENT_BLEND_SPECIFICATION_CHANGED, created in the static constructor for
		// mapping changes.
		internal static dramevel.ip.bi.@base.@event.EventType EVENT_BLEND_MAPPING_CHANGED;
		// Child of EVENT_BLEND_SPECIFICATION_CHANGED, created in the static constructor for
		// primary source changes.
		internal static dramevel.ip.bi.@base.@event.EventType EVENT_BLEND_PRIMARY_SOURCE_CHANGED;
		// Created on first use by getBlendedQueryViewCapabilities from the provider object and
		// reused afterwards.
		private BlendedQueryViewCapabilities blendedCapabilities;

		// Holds the QvBlendingSource wrappers built by getSources, one per provider source, in
		// provider order. It stays null until the first getSources call. This private field is
		// assigned only in getSources, so the locked list is never rebuilt once created.
		[Signature("Lcom/sap/ip/bi/base/application/base/IModifiableListBase<Lcom/sap/ip/bi/bics/dataaccess/consumer/impl/queryview/blending/QvBlendingSource;>;")]
		private dramevel.ip.bi.@base.application.@base.IModifiableListBase blendingSources;
		// Empty static method with no effect when called.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public static void dpp()
		{
		}

		// Returns the base class lookup by name, cast through IBlendedQvCharacteristicInternal.
		// The cast holds because createCharacteristic in this class creates only blended
		// characteristic and structure objects.
		[LineNumberTable(342)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.ICharacteristicBase getCharacteristic(string name)
		{
			return (dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.ICharacteristicBase) (IBlendedQvCharacteristicInternal)(object)base.getCharacteristic(name);
		}

		// Returns the base list unchanged. The declared element type is the internal blended
		// characteristic interface, which the mapping code relies on when it casts each entry.
		[LineNumberTable(337)]
		[Signature("()Lcom/sap/ip/bi/base/application/base/IUnmodifiableList<+Lcom/sap/ip/bi/bics/dataaccess/consumer/impl/queryview/blending/IBlendedQvCharacteristicInternal;>;")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override dramevel.ip.bi.@base.application.@base.IUnmodifiableList getCharacteristicsExt()
		{
			return base.getCharacteristicsExt();
		}

		// Returns the base service description cast to the blended service description interface.
		// createProviderServiceDescription depends on that cast to reach the view XML and blend
		// specification.
		[LineNumberTable(81)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override dramevel.ip.bi.@base.application.service.IServiceDescription getServiceDescription()
		{
			return (dramevel.ip.bi.bics.dataaccess.consumer.queryview.blending.IBlendedQvServiceDescription)(object)base.getServiceDescription();
		}

		// Scans the siblings at the reader's current level for SERVICE_DESCRIPTION, then scans
		// that element's children for BLEND_SPECIFICATION. The text of that child is itself XML:
		// it is parsed into a new reader rooted at BLEND_SPECIFICATION and handed to
		// parseBlendSpecification, whose result is returned. It returns false when
		// SERVICE_DESCRIPTION is missing, has no children, or has no BLEND_SPECIFICATION child.
		[LineNumberTable(new byte[] { 94, 134, 117, 107, 134, 117, 117, 103, 110, 203, 136, 133, 107 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private bool parseServiceDescription(dramevel.ip.bi.@base.service.xml.IDomReader dom, dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.blending.IProviderQvBlendSpecification providerBlendSpecification)
		{
			dom.firstChild();
			do
			{
				// Only the first SERVICE_DESCRIPTION is examined. Both break statements end the
				// outer scan, so later siblings are not visited.
				if ("SERVICE_DESCRIPTION".Equals(dom.getName()))
				{
					if (!dom.hasChildren())
					{
						break;
					}
					dom.firstChild();
					do
					{
						if ("BLEND_SPECIFICATION".Equals(dom.getName()))
						{
							// The element's string content is read as a nested XML document, not
							// as child elements of the current reader.
							string xml = dom.getString();
							dramevel.ip.bi.@base.service.xml.IDomReader dom2 = dramevel.ip.bi.@base.service.xml.DomReaderWriterFactory.createDomReader(xml, true, true, "BLEND_SPECIFICATION");
							return this.parseBlendSpecification(dom2, providerBlendSpecification);
						}
					}
					while (dom.next());
					break;
				}
			}
			while (dom.next());
			return false;
		}

		// Fills providerBlendSpecification from a BLEND_SPECIFICATION element: first the primary
		// source, then the MAPPINGS. It returns false only when a PRIMARY_SOURCE element could not
		// be turned into a query view. An element without children counts as parsed and leaves the
		// specification untouched.
		[LineNumberTable(new byte[] { 117, 107, 134, 103, 123, 104, 102, 130, 150, 104, 135, 103, 123, 136, 104, 134 })]
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private bool parseBlendSpecification(dramevel.ip.bi.@base.service.xml.IDomReader dom, dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.blending.IProviderQvBlendSpecification providerBlendSpecification)
		{
			if (dom.hasChildren())
			{
				dom.firstChild();
				string name;
				do
				{
					name = dom.getName();
					// A PRIMARY_SOURCE without children is skipped, so no source is set from it.
					// If several occur, each one that resolves replaces the primary source set by
					// the one before it.
					if ("PRIMARY_SOURCE".Equals(name) && dom.hasChildren())
					{
						dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQueryView primarySource = this.parsePrimarySource(dom);
						if (primarySource == null)
						{
							return false;
						}
						// The provider specification stores provider objects, so the consumer view
						// is unwrapped through IObjectProviderAccess before it is stored.
						providerBlendSpecification.setPrimaryBlendingSource((dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQueryView)((IObjectProviderAccess)(object)primarySource).getProviderObject());
					}
				}
				while (dom.next());
				// Mappings are handled only after the primary source loop has finished, because
				// parseCharacteristicMappings resolves every SOURCE name against the primary
				// blending source set in that loop.
				dom.childrenCompleted(false);
				do
				{
					name = dom.getName();
					// Each MAPPINGS element with children adds its mappings through
					// parseQvMappings. Empty MAPPINGS elements are ignored.
					if ("MAPPINGS".Equals(name) && dom.hasChildren())
					{
						this.parseQvMappings(dom, providerBlendSpecification);
					}
				}
				while (dom.next());
				dom.childrenCompleted();
			}
			return true;
		}

		// Creates the primary source view from a PRIMARY_SOURCE element. The type attribute picks
		// the kind of view, and the text of a STATE child supplies its view XML. When several
		// STATE children exist, the last one wins. Without a STATE child, the state passed on is
		// null. Returns null when initializeBlendingSource cannot build a view for the type.
		[LineNumberTable(new byte[] { 160, 158, 108, 98, 107, 166, 103, 112, 135, 104, 134 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQueryView parsePrimarySource(dramevel.ip.bi.@base.service.xml.IDomReader dom)
		{
			string attributeString = dom.getAttributeString("type");
			string stateString = null;
			if (dom.hasChildren())
			{
				dom.firstChild();
				while (true)
				{
					string name = dom.getName();
					if ("STATE".Equals(name))
					{
						stateString = dom.getString();
					}
					if (!dom.next())
					{
						break;
					}
				}
				dom.childrenCompleted();
			}
			// The element's type attribute is passed on unchanged, so an unknown type gives a null
			// result here.
			dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQueryView result = this.initializeBlendingSource(attributeString, stateString);
			return result;
		}

		// Reads each MAPPING child and turns it into a provider mapping. For each mapping it reads
		// the mapping type from the type attribute, creates the target view, and collects its
		// characteristic mappings. A mapping is added to the specification only when it has at
		// least one characteristic mapping; otherwise a warning naming the target view is issued
		// and the mapping is dropped. MAPPING elements without children, or whose target cannot be
		// created, are skipped without a message.
		[LineNumberTable(new byte[] { 160, 79, 134, 103, 123, 98, 113, 104, 102, 120, 105, 112, 109, 101, 223, 15, 107, 102 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void parseQvMappings(dramevel.ip.bi.@base.service.xml.IDomReader dom, dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.blending.IProviderQvBlendSpecification providerBlendSpecification)
		{
			dom.firstChild();
			while (true)
			{
				string name = dom.getName();
				if ("MAPPING".Equals(name) && dom.hasChildren())
				{
					// The type attribute text is converted with QvMappingType.valueOf, so it must
					// match one of that type's constant names.
					dramevel.ip.bi.bics.dataaccess.consumer.queryview.blending.QvMappingType type = dramevel.ip.bi.bics.dataaccess.consumer.queryview.blending.QvMappingType.valueOf(dom.getAttributeString("type"));
					dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQueryView targetView = this.parseTargetQueryView(dom);
					if (targetView != null)
					{
						// createMapping is called before any characteristic pairs exist.
						// parseCharacteristicMappings fills the returned object, and its secondary
						// query view is what TARGET names are resolved against.
						dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.blending.IProviderQvMapping providerMapping = providerBlendSpecification.createMapping((dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQueryView)((IObjectProviderAccess)(object)targetView).getProviderObject(), type);
						this.parseCharacteristicMappings(dom, providerBlendSpecification, providerMapping);
						// An empty result means no SOURCE/TARGET pair resolved on both sides. Such
						// a mapping would link the views by nothing, so only the warning is
						// produced.
						if (providerMapping.getCharacteristicMappings().isEmpty())
						{
							((dramevel.ip.bi.@base.application.message.IMessageProducer)((dramevel.ip.bi.@base.application.service.@base.BaseService)this).getMessageManagerBase()).addMessage(dramevel.ip.bi.@base.application.message.Level.WARNING, ikvm.runtime.Util.getClassFromTypeHandle(typeof(dramevel.ip.bi.bics.dataaccess.consumer.impl.@base.StateDomParser).TypeHandle), "blending_char_mapping_missing", new object[]
							{
								((dramevel.ip.bi.@base.application.@base.IObject)targetView).getName()
							});
						}
						else
						{
							((dramevel.ip.bi.@base.application.@base.IModifiableList)providerBlendSpecification.getMappings()).add(providerMapping);
						}
					}
				}
				if (!dom.next())
				{
					break;
				}
			}
			dom.childrenCompleted();
		}

		// Finds the TARGET child of a MAPPING element and creates its view through
		// initializeBlendingSource, using the type attribute and the text of the last STATE child.
		// Every TARGET sibling creates a view, and only the last one is returned. Returns null
		// when there is no TARGET or its type is not supported.
		[LineNumberTable(new byte[] { 160, 134, 98, 134, 103, 112, 108, 98, 107, 134, 117, 135, 104, 134, 137, 104, 103 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQueryView parseTargetQueryView(dramevel.ip.bi.@base.service.xml.IDomReader dom)
		{
			dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQueryView result = null;
			dom.firstChild();
			while (true)
			{
				string name = dom.getName();
				if ("TARGET".Equals(name))
				{
					string attributeString = dom.getAttributeString("type");
					string stateString = null;
					if (dom.hasChildren())
					{
						dom.firstChild();
						do
						{
							if ("STATE".Equals(dom.getName()))
							{
								stateString = dom.getString();
							}
						}
						while (dom.next());
						dom.childrenCompleted();
					}
					result = this.initializeBlendingSource(attributeString, stateString);
				}
				if (!dom.next())
				{
					break;
				}
			}
			// Closes the child scan with the false flag, the same form parseBlendSpecification
			// uses before it reads the MAPPINGS again. parseCharacteristicMappings then continues
			// reading from the reader.
			dom.childrenCompleted(false);
			return result;
		}

		// Walks CHARACTERISTIC_MAPPINGS elements and, inside them, each CHARACTERISTIC_MAPPING.
		// For each one it reads a SOURCE name, looked up on the primary blending source, and a
		// TARGET name, looked up on the mapping's secondary view. If both names are found, the
		// pair is added to providerMapping. A name that matches no characteristic, or a missing
		// SOURCE or TARGET, drops that pair silently. Callers see this only as an empty mapping.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 160, 103, 103, 123, 134, 103, 123, 98, 98, 134, 103, 112, 115, 117, 147, 104, 102, 108, 168, 107, 134, 107, 102 })]
		private void parseCharacteristicMappings(dramevel.ip.bi.@base.service.xml.IDomReader dom, dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.blending.IProviderQvBlendSpecification providerBlendSpecification, dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.blending.IProviderQvMapping providerMapping)
		{
			string name;
			do
			{
				name = dom.getName();
				if ("CHARACTERISTIC_MAPPINGS".Equals(name) && dom.hasChildren())
				{
					dom.firstChild();
					do
					{
						name = dom.getName();
						// Both lookups are reset for each CHARACTERISTIC_MAPPING, so a value from
						// an earlier pair can never leak into the next one.
						if ("CHARACTERISTIC_MAPPING".Equals(name) && dom.hasChildren())
						{
							dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQvCharacteristic providerSourceCharacteristic = null;
							dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQvCharacteristic providerTargetCharacteristic = null;
							dom.firstChild();
							do
							{
								name = dom.getName();
								if ("SOURCE".Equals(name))
								{
									// This needs the primary blending source to be set already;
									// parseBlendSpecification handles PRIMARY_SOURCE before it
									// calls into the mappings.
									providerSourceCharacteristic = this.getProviderCharacteristic(providerBlendSpecification.getPrimaryBlendingSource(), dom.getString());
								}
								else
								{
									if ("TARGET".Equals(name))
									{
										// If an element has more than one TARGET, the last lookup
										// wins, even when that lookup returned null.
										providerTargetCharacteristic = this.getProviderCharacteristic(providerMapping.getSecondaryQueryView(), dom.getString());
									}
								}
							}
							while (dom.next());
							dom.childrenCompleted();
							// Example: SOURCE names a characteristic present on the primary view,
							// but TARGET names one absent from the secondary view. The target
							// lookup returns null and nothing is added for this element.
							if (providerSourceCharacteristic != null && providerTargetCharacteristic != null)
							{
								providerMapping.addCharacteristicMapping(providerSourceCharacteristic, providerTargetCharacteristic);
							}
						}
					}
					while (dom.next());
					dom.childrenCompleted();
				}
			}
			while (dom.next());
			dom.childrenCompleted();
		}

		// Linear scan over the provider view's characteristics. It returns the first one whose
		// name equals characteristicName exactly, case included, and null when none matches.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 160, 175, 120, 103, 113, 226, 61, 232, 70 })]
		private dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQvCharacteristic getProviderCharacteristic(dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQueryView providerQueryView, string characteristicName)
		{
			IEnumerator enumerator = ((IEnumerable)providerQueryView.getCharacteristics()).GetEnumerator();
			while (((IEnumerator)enumerator).MoveNext())
			{
				object next = ((IEnumerator)enumerator).Current;
				dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQvCharacteristic providerCharacteristic = (dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQvCharacteristic)next;
				if (providerCharacteristic.getName().Equals(characteristicName))
				{
					return providerCharacteristic;
				}
			}
			return null;
		}

		// Creates a source query view for a blend specification. "QUERY" gives a plain query view
		// description and "BLENDED_QUERY" a blended one, so a blended view can itself be a source.
		// Any other type, including null, gives a null result. The new view gets this view's
		// system alias and the given state as its view XML, and is created through this view's
		// service manager with this view passed as the second argument. The whole step is timed as
		// a profiling event.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 160, 185, 118, 98, 112, 118, 117, 150, 98, 102, 113, 103, 147, 113 })]
		private dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQueryView initializeBlendingSource(string type, string state)
		{
			// The event is ended on every normal return path below, whether or not a view was
			// created.
			dramevel.ip.bi.@base.application.statistic.IStatisticEvent statisticEvent = this.getApplication().getStatisticManager().startProfilingEvent("Initialize Blending Source");
			dramevel.ip.bi.bics.dataaccess.consumer.selector.ISelectorServiceDescriptionGeneric serviceDescription = null;
			if ("QUERY".Equals(type))
			{
				serviceDescription = (dramevel.ip.bi.bics.dataaccess.consumer.selector.ISelectorServiceDescriptionGeneric)(object)((dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQueryView.SERVICE_TYPE_QUERY_VIEW).createServiceDescription(this.getSessionAnchor()));
			}
			else
			{
				if ("BLENDED_QUERY".Equals(type))
				{
					serviceDescription = (dramevel.ip.bi.bics.dataaccess.consumer.selector.ISelectorServiceDescriptionGeneric)(object)((dramevel.ip.bi.bics.dataaccess.consumer.queryview.blending.IBlendedQueryView.SERVICE_TYPE_BLENDED_QUERY_VIEW).createServiceDescription(this.getSessionAnchor()));
				}
			}
			dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQueryView queryView = null;
			if (serviceDescription != null)
			{
				((dramevel.ip.bi.@base.application.service.ISystemServiceDescription)serviceDescription).setSystemAlias(this.getSystemDescription().getSystemAlias());
				((dramevel.ip.bi.bics.dataaccess.consumer.selector.ISelectorServiceDescriptionGeneric)serviceDescription).setViewXml(state);
				queryView = (dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQueryView)(object)((dramevel.ip.bi.@base.application.service.IServiceDescription)serviceDescription).createService(this.getServiceManager(), this);
			}
			this.getApplication().getStatisticManager().endEvent(statisticEvent);
			return queryView;
		}

		// Narrows the base provider object to the blended provider view. getSources,
		// isPreserveMembers, getPrimarySource and the capabilities all depend on this cast.
		[LineNumberTable(94)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderSelector getProviderObject()
		{
			return (dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.blending.IProviderBlendedQueryView)(object)base.getProviderObject();
		}

		// Returns the blending sources, building the wrapper list once on first call. Each
		// provider source is wrapped in a QvBlendingSource with metadata built from the source's
		// name and text. The list is sized to the provider list and locked once filled, so later
		// calls get the same locked list.
		[LineNumberTable(new byte[] { 160, 250, 102, 107, 108, 119, 120, 122, 13, 200, 140 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("()Lcom/sap/ip/bi/base/application/base/IUnmodifiableList<Lcom/sap/ip/bi/bics/dataaccess/consumer/impl/queryview/blending/QvBlendingSource;>;")]
		public virtual dramevel.ip.bi.@base.application.@base.IUnmodifiableList getSources()
		{
			// State is initialized before the provider object is read, so the provider sources
			// reflect the view's current state.
			this.initializeState();
			if (this.blendingSources == null)
			{
				List sources = ((dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.blending.IProviderBlendedQueryView) this.getProviderObject()).getSources();
				this.blendingSources = dramevel.ip.bi.@base.application.@base.impl.ModifiableList.createModifiableList(this.getSessionAnchor(), sources.size());
				IEnumerator enumerator = ((IEnumerable)sources).GetEnumerator();
				while (((IEnumerator)enumerator).MoveNext())
				{
					object next = ((IEnumerator)enumerator).Current;
					dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.blending.IProviderQvBlendingSource source = (dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.blending.IProviderQvBlendingSource)(object)next;
					QvBlendingSource qvBlendingSource = new QvBlendingSource(this, source, new dramevel.ip.bi.bics.dataaccess.consumer.impl.metadata.MdInfoProvider(this, source.getName(), source.getText()));
					((dramevel.ip.bi.@base.application.@base.IModifiableList)this.blendingSources).add(qvBlendingSource);
				}
				// Locking happens only after all wrappers are added, since add would no longer be
				// allowed on a locked list.
				this.blendingSources.setLocked(true);
			}
			return this.blendingSources;
		}

		// Returns early when dpm is set and leaves the base initialization undone; otherwise runs
		// QueryView.initializeState.
		[LineNumberTable(new byte[] { 36, 107, 129, 102 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void initializeState()
		{
			if (this.dpm)
			{
				return;
			}
			base.initializeState();
		}

		// Reads the flag straight from the blended provider view; nothing is cached here.
		[LineNumberTable(379)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool isPreserveMembers()
		{
			return ((dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.blending.IProviderBlendedQueryView) this.getProviderObject()).isPreserveMembers();
		}

		// Fills mappingObject for copying state from a source view into this blended view. For
		// each structure of the source, every member whose provider object knows its source maps
		// the member's name in that source to its blended name. Each characteristic maps its
		// source name to its blended name, and its attributes are mapped the same way under that
		// characteristic. Keys are source-side names and values are blended names, the reverse of
		// createMappingForBlendingSource.
		[LineNumberTable(new byte[] { 161, 59, 103, 103, 104, 103, 123, 115, 108, 111, 105, 240, 59, 233, 61, 240, 76, 127, 1, 106, 105, 112, 105, 108, 106, 124, 110, 108, 111, 105, 103, 236, 58, 233, 57, 236, 83 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void createMappingFromBlendingSource(QvBlendingSource qvSource, dramevel.ip.bi.bics.dataaccess.consumer.selector.stateconverter.IViewStateConverterMappingObject mappingObject)
		{
			dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.blending.IProviderQvBlendingSource source = qvSource.getProviderObject();
			for (int i = 0; i < qvSource.countStructures(); i++)
			{
				dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvStructureMemberAccessor qvSourceStructure = qvSource.getStructure(i);
				List qvSourceMembers = qvSourceStructure.getMembers();
				IEnumerator enumerator = ((IEnumerable)qvSourceMembers).GetEnumerator();
				while (((IEnumerator)enumerator).MoveNext())
				{
					object next = ((IEnumerator)enumerator).Current;
					dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember qvSourceMember = (dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember)next;
					dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderStructureMember providerStructureMember = (dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderStructureMember)((IObjectProviderAccess)(object)qvSourceMember).getProviderObject();
					// Only members whose provider object implements
					// IProviderBlendedObjectSourceAccess can report a source-side name. Other
					// members are left out of the mapping.
					if (providerStructureMember is dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.blending.IProviderBlendedObjectSourceAccess)
					{
						string sourceName = ((dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.blending.IProviderBlendedObjectSourceAccess)providerStructureMember).getSourceName(source);
						string secondaryMemberName = providerStructureMember.getName();
						// Example: a blended member "M1" that comes from source member "X" adds
						// the entry X -> M1.
						mappingObject.getStructureMemberMapping().put(sourceName, secondaryMemberName);
					}
				}
			}
			// Characteristics are read through the source wrapper, which lists the blended
			// characteristics belonging to that source.
			foreach (object obj in qvSource.getCharacteristicsExt())
			{
				IBlendedQvCharacteristicInternal blendedCharacteristic = (IBlendedQvCharacteristicInternal)obj;
				string sourceCharacteristicName = blendedCharacteristic.getSourceCharacteristicName(qvSource);
				string characteristicName = blendedCharacteristic.getName();
				mappingObject.getCharacteristicMapping().put(sourceCharacteristicName, characteristicName);
				dramevel.ip.bi.@base.application.@base.IUnmodifiableList attributes = blendedCharacteristic.getAttributes();
				// The attribute map is requested under the source characteristic name, matching
				// the key used in the characteristic mapping just above.
				if (!attributes.isEmpty())
				{
					Map attributesMapping = mappingObject.getAttributeMappingForCharacteristic(sourceCharacteristicName);
					IEnumerator enumerator4 = ((IEnumerable)attributes).GetEnumerator();
					while (((IEnumerator)enumerator4).MoveNext())
					{
						object next4 = ((IEnumerator)enumerator4).Current;
						dramevel.ip.bi.bics.dataaccess.consumer.selector.IAttribute blendedAttribute = (dramevel.ip.bi.bics.dataaccess.consumer.selector.IAttribute)next4;
						object providerObject = ((IObjectProviderAccess)(object)blendedAttribute).getProviderObject();
						if (providerObject is dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.blending.IProviderBlendedObjectSourceAccess)
						{
							// The variables are reused for the attribute: the source-side
							// attribute name and the blended attribute name.
							// sourceCharacteristicName is overwritten here, but the attribute map
							// was already fetched with the characteristic's name.
							sourceCharacteristicName = ((dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.blending.IProviderBlendedObjectSourceAccess)providerObject).getSourceName(source);
							characteristicName = blendedAttribute.getName();
							// Attributes with no source-side name are skipped, so no null key is
							// written.
							if (sourceCharacteristicName != null)
							{
								attributesMapping.put(sourceCharacteristicName, characteristicName);
							}
						}
					}
				}
			}
		}

		// Fills mappingObject for copying state from another blended view into this one. Only
		// sources that share a name in both views are handled. Structure members are paired by
		// index: member names are matched through the name each member has in its own source.
		// Characteristics are matched by their source-side name, or by the blended name, against
		// the non-structure characteristics of this view's source with that name. Entries are
		// written only where the names differ.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 161, 94, 125, 119, 102, 133, 103, 136, 104, 106, 106, 253, 61, 253, 69, 127, 1, 125, 133, 106, 104, 124, 159, 26, 105, 105, 110, 112, 113, 110, 110, 106, 239, 53, 236, 58, 236, 51, 235, 101 })]
		private void createMappingFromBlendedQueryView(BlendedQueryView blendedQueryView, dramevel.ip.bi.bics.dataaccess.consumer.selector.stateconverter.IViewStateConverterMappingObject mappingObject)
		{
			IEnumerator enumerator = ((IEnumerable)blendedQueryView.getSources()).GetEnumerator();
			while (((IEnumerator)enumerator).MoveNext())
			{
				object next = ((IEnumerator)enumerator).Current;
				QvBlendingSource blendedSource = (QvBlendingSource)next;
				// Sources are matched by name; a source of the other view with no namesake here
				// adds no entries.
				QvBlendingSource qvSource = (QvBlendingSource)this.getSources().get(blendedSource.getName());
				if (qvSource != null)
				{
					dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.blending.IProviderQvBlendingSource blendedSource2 = blendedSource.getProviderObject();
					dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.blending.IProviderQvBlendingSource source = qvSource.getProviderObject();
					// Structures are compared by position, up to the smaller of the two counts.
					// Example: with 2 structures on one side and 1 on the other, only index 0 is
					// mapped.
					for (int i = 0; i < blendedSource.countStructures() && i < qvSource.countStructures(); i++)
					{
						dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvStructureMemberAccessor blendedSourceStructure = blendedSource.getStructure(i);
						dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvStructureMemberAccessor sourceStructure = qvSource.getStructure(i);
						this.addMappingForList(blendedSourceStructure.getMembers(), sourceStructure.getMembers(), blendedSource2, source, mappingObject.getStructureMemberMapping());
					}
					foreach (object obj in blendedSource.getCharacteristicsExt())
					{
						IBlendedQvCharacteristicInternal blendedSourceCharacteristic = (IBlendedQvCharacteristicInternal)obj;
						// Blended characteristics are mapped only while the primary source is
						// processed. This stops the same blended characteristic from being added
						// again through every secondary source.
						if (blendedSourceCharacteristic.isBlended() && !this.getPrimarySource().Equals(qvSource))
						{
							continue;
						}
						string blendedSourceCharacteristicName = blendedSourceCharacteristic.getSourceCharacteristicName(blendedSource);
						dramevel.ip.bi.@base.application.@base.IUnmodifiableList charsist = qvSource.getCharacteristicsExt();
						IEnumerator enumerator5 = ((IEnumerable)charsist).GetEnumerator();
						while (((IEnumerator)enumerator5).MoveNext())
						{
							object next5 = ((IEnumerator)enumerator5).Current;
							IBlendedQvCharacteristicInternal currentCharacteristic = (IBlendedQvCharacteristicInternal)next5;
							if (!currentCharacteristic.isStructure())
							{
								// A characteristic matches when its source-side name equals either
								// the other view's source-side name or its blended name. This
								// covers both names the other view may use.
								if (currentCharacteristic.getSourceCharacteristicName(qvSource).Equals(blendedSourceCharacteristicName) || currentCharacteristic.getSourceCharacteristicName(qvSource).Equals(blendedSourceCharacteristic.getName()))
								{
									string characteristicNameBlended = blendedSourceCharacteristic.getName();
									string sourceCharacteristicName = currentCharacteristic.getName();
									// Names that are already the same need no entry, so they are
									// left out, together with their attribute mapping.
									if (!characteristicNameBlended.Equals(sourceCharacteristicName))
									{
										mappingObject.getCharacteristicMapping().put(characteristicNameBlended, sourceCharacteristicName);
										// The attribute map is keyed by the other view's
										// characteristic name, the same key used for the
										// characteristic mapping.
										if (!blendedSourceCharacteristic.getAttributes().isEmpty())
										{
											List attributesBlended = blendedSourceCharacteristic.getAttributes().unmodifiableList();
											List attributesSource = currentCharacteristic.getAttributes().unmodifiableList();
											Map attributesMapping = mappingObject.getAttributeMappingForCharacteristic(characteristicNameBlended);
											this.addMappingForList(attributesBlended, attributesSource, blendedSource2, source, attributesMapping);
										}
									}
								}
							}
						}
					}
				}
			}
		}

		// Pairs objects from two lists by the name each object has in its own blending source. For
		// every primary object that can report a source name, the first secondary object with the
		// same source name maps the primary name to the secondary name. Objects whose provider
		// does not implement IProviderBlendedObjectSourceAccess, or that have no match, add
		// nothing. The cost is quadratic in the list sizes.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 161, 167, 120, 108, 107, 109, 98, 123, 110, 108, 112, 109, 139, 229, 57, 233, 59, 235, 81 })]
		[Signature("<T::Lcom/sap/ip/bi/base/application/base/IObject;>(Ljava/lang/Iterable<+TT;>;Ljava/lang/Iterable<+TT;>;Lcom/sap/ip/bi/bics/dataaccess/provider/queryview/optional/blending/IProviderQvBlendingSource;Lcom/sap/ip/bi/bics/dataaccess/provider/queryview/optional/blending/IProviderQvBlendingSource;Ljava/util/Map<Ljava/lang/String;Ljava/lang/String;>;)V")]
		private void addMappingForList(java.lang.Iterable primaryList, java.lang.Iterable secondaryList, dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.blending.IProviderQvBlendingSource primarySource, dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.blending.IProviderQvBlendingSource secondarySource, Map map)
		{
			IEnumerator enumerator = ((IEnumerable)primaryList).GetEnumerator();
			while (((IEnumerator)enumerator).MoveNext())
			{
				object next = ((IEnumerator)enumerator).Current;
				dramevel.ip.bi.@base.application.@base.IObject primaryObj = (dramevel.ip.bi.@base.application.@base.IObject)next;
				object prim = ((IObjectProviderAccess)(object)primaryObj).getProviderObject();
				if (prim is dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.blending.IProviderBlendedObjectSourceAccess)
				{
					string primarySourceName = ((dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.blending.IProviderBlendedObjectSourceAccess)prim).getSourceName(primarySource);
					IEnumerator enumerator2 = ((IEnumerable)secondaryList).GetEnumerator();
					while (((IEnumerator)enumerator2).MoveNext())
					{
						object next2 = ((IEnumerator)enumerator2).Current;
						dramevel.ip.bi.@base.application.@base.IObject secondaryObj = (dramevel.ip.bi.@base.application.@base.IObject)next2;
						object providerObject = ((IObjectProviderAccess)(object)secondaryObj).getProviderObject();
						if (providerObject is dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.blending.IProviderBlendedObjectSourceAccess)
						{
							string secondarySourceName = ((dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.blending.IProviderBlendedObjectSourceAccess)providerObject).getSourceName(secondarySource);
							if (primarySourceName.Equals(secondarySourceName))
							{
								// Only the first match is used. A later secondary object with the
								// same source name cannot override it because of the break.
								map.put(primaryObj.getName(), secondaryObj.getName());
								break;
							}
						}
					}
				}
			}
		}

		// Looks up the wrapper in getSources under the name of the provider's primary source, so
		// it returns the same instance that getSources holds.
		[LineNumberTable(347)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual dramevel.ip.bi.bics.dataaccess.consumer.queryview.blending.IQvBlendingSource getPrimarySource()
		{
			return (dramevel.ip.bi.bics.dataaccess.consumer.queryview.blending.IQvBlendingSource)this.getSources().get(((dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.blending.IProviderBlendedQueryView) this.getProviderObject()).getPrimarySource().getName());
		}

		// The cast holds because setupService installs a RsResultSetManagerBlended. Calling this
		// before setupService would leave the blended manager missing.
		[LineNumberTable(new byte[] { 160, 244, 113 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IResultSet getResultSet()
		{
			dramevel.ip.bi.bics.dataaccess.consumer.queryview.blending.IResultSetBlended result = (dramevel.ip.bi.bics.dataaccess.consumer.queryview.blending.IResultSetBlended)(object)this.resultSetManager.getResultSet();
			return result;
		}

		// Explicit IBlendedQueryView member that returns the same result set through the public
		// method.
		dramevel.ip.bi.bics.dataaccess.consumer.queryview.blending.IResultSetBlended dramevel.ip.bi.bics.dataaccess.consumer.queryview.blending.IBlendedQueryView.getResultSet()
		{
			return (dramevel.ip.bi.bics.dataaccess.consumer.queryview.blending.IResultSetBlended) getResultSet();
		}

		public BlendedQueryView()
		{
		}

		// Runs QueryView.dpo first, then creates the event type tree:
		// EVENT_BLEND_SPECIFICATION_CHANGED under STATE_CHANGED, with the mapping and primary
		// source events under it.
		static BlendedQueryView()
		{
			dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.QueryView.dpo();
			BlendedQueryView.EVENT_BLEND_SPECIFICATION_CHANGED = global::dramevel.ip.bi.@base.application.@base.EventTypes.STATE_CHANGED.createChild("bics.internal.blend.specification.CHANGED");
			BlendedQueryView.EVENT_BLEND_MAPPING_CHANGED = BlendedQueryView.EVENT_BLEND_SPECIFICATION_CHANGED.createChild("bics.internal.blend.mapping.CHANGED");
			BlendedQueryView.EVENT_BLEND_PRIMARY_SOURCE_CHANGED = BlendedQueryView.EVENT_BLEND_SPECIFICATION_CHANGED.createChild("bics.internal.blend.source.CHANGED");
		}

		// Builds the provider service description for this blended view from one of two inputs. If
		// a restartable XML reader is available (the view XML, or else the blend specification
		// XML), the XML is parsed into the provider blend specification. Otherwise the in-memory
		// blend specification is copied: its primary source and every mapping with its
		// characteristic pairs are unwrapped to provider objects. Returns null when parsing fails
		// or the in-memory specification has no primary source.
		[LineNumberTable(new byte[] { 49, 103, 118, 103, 103, 102, 147, 113, 119, 102, 99, 127, 1, 106, 101, 109, 163, 114, 103, 162, 136, 108, 130, 156, 127, 2, 120, 113, 127, 2, 120, 120, 235, 61, 233, 69, 238, 56, 236, 75 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("()Lcom/sap/ip/bi/bics/dataaccess/provider/selector/IProviderSelectorServiceDescriptionGeneric<+Lcom/sap/ip/bi/bics/dataaccess/provider/selector/IProviderSelector;>;")]
		protected internal override dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderSelectorServiceDescriptionGeneric createProviderServiceDescription()
		{
			dramevel.ip.bi.bics.dataaccess.consumer.queryview.blending.IBlendedQvServiceDescription blendedQueryViewDescription = (dramevel.ip.bi.bics.dataaccess.consumer.queryview.blending.IBlendedQvServiceDescription) this.getServiceDescription();
			dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.blending.IProviderBlendedQueryViewServiceDescription providerBlendedSelectorDescription = (dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.blending.IProviderBlendedQueryViewServiceDescription)(object)((dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.blending.IProviderBlendedQueryView.SERVICE_TYPE_BLENDED_QUERY_VIEW).createServiceDescription(this.getSessionAnchor()));
			dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.blending.IProviderQvBlendSpecification providerBlendSpecification = providerBlendedSelectorDescription.getBlendSpecification();
			// The view XML reader is preferred. The stored blend specification XML is parsed only
			// when no view XML reader exists.
			dramevel.ip.bi.@base.service.xml.IDomReader dom = ((dramevel.ip.bi.bics.dataaccess.consumer.selector.ISelectorServiceDescriptionGeneric)blendedQueryViewDescription).getViewXmlDomReader();
			if (dom == null)
			{
				dom = dramevel.ip.bi.@base.service.xml.DomReaderWriterFactory.createDomReader(blendedQueryViewDescription.getBlendSpecificationXml(), true, true, "BLEND_SPECIFICATION");
			}
			// Parsing needs a reader that can restart, because the reader is rewound to its start
			// before the root name is checked.
			if (dom != null && dom.supportsRestart())
			{
				dramevel.ip.bi.@base.application.statistic.IStatisticEvent statisticEvent = this.getApplication().getStatisticManager().startProfilingEvent("Parse blend specification");
				dom.restart();
				int blendSpecWasParsed = 1;
				// A root named BLEND_SPECIFICATION, or a root without children, goes straight to
				// parseBlendSpecification. Any other root is searched for a SERVICE_DESCRIPTION
				// that contains the specification.
				if ("BLEND_SPECIFICATION".Equals(dom.getName()) || !dom.hasChildren())
				{
					if (!this.parseBlendSpecification(dom, providerBlendSpecification))
					{
						blendSpecWasParsed = 0;
					}
				}
				else
				{
					if (!this.parseServiceDescription(dom, providerBlendSpecification))
					{
						blendSpecWasParsed = 0;
					}
				}
				this.getApplication().getStatisticManager().endEvent(statisticEvent);
				// An int flag records the outcome so that the profiling event is ended before the
				// early return. Example: a PRIMARY_SOURCE whose view cannot be created makes
				// parseBlendSpecification return false, the flag drops to 0, and null is returned.
				if (blendSpecWasParsed == 0)
				{
					return null;
				}
			}
			else
			{
				dramevel.ip.bi.bics.dataaccess.consumer.queryview.blending.IQvBlendSpecification blendSpecification = blendedQueryViewDescription.getBlendSpecification();
				// Without a primary source no provider specification can be built, so null is
				// returned before any mapping is copied.
				if (blendSpecification.getPrimaryBlendingSource() == null)
				{
					return null;
				}
				providerBlendSpecification.setPrimaryBlendingSource((dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQueryView)((IObjectProviderAccess)(object)blendSpecification.getPrimaryBlendingSource()).getProviderObject());
				IEnumerator enumerator = ((IEnumerable)blendSpecification.getMappings()).GetEnumerator();
				while (((IEnumerator)enumerator).MoveNext())
				{
					object next = ((IEnumerator)enumerator).Current;
					dramevel.ip.bi.bics.dataaccess.consumer.queryview.blending.IQvMapping qvMapping = (dramevel.ip.bi.bics.dataaccess.consumer.queryview.blending.IQvMapping)next;
					dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQueryView secondaryQueryView = (dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQueryView)((IObjectProviderAccess)(object)qvMapping.getSecondaryQueryView()).getProviderObject();
					// Each consumer mapping becomes a provider mapping with the same type. In this
					// branch a mapping is added even when it has no characteristic pairs, unlike
					// in the XML path.
					dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.blending.IProviderQvMapping providerMapping = providerBlendSpecification.createMapping(secondaryQueryView, qvMapping.getType());
					IEnumerator enumerator2 = ((IEnumerable)qvMapping.getCharacteristicMappings()).GetEnumerator();
					while (((IEnumerator)enumerator2).MoveNext())
					{
						object next2 = ((IEnumerator)enumerator2).Current;
						dramevel.ip.bi.bics.dataaccess.consumer.queryview.blending.IQvCharacteristicMapping characteristicMapping = (dramevel.ip.bi.bics.dataaccess.consumer.queryview.blending.IQvCharacteristicMapping)next2;
						dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQvCharacteristic providerPrimaryCharacteristic = (dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQvCharacteristic)((IObjectProviderAccess)(object)characteristicMapping.getPrimaryCharacteristic()).getProviderObject();
						dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQvCharacteristic providerSecondaryCharacteristic = (dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQvCharacteristic)((IObjectProviderAccess)(object)characteristicMapping.getSecondaryCharacteristic()).getProviderObject();
						providerMapping.addCharacteristicMapping(providerPrimaryCharacteristic, providerSecondaryCharacteristic);
					}
					((dramevel.ip.bi.@base.application.@base.IModifiableList)providerBlendSpecification.getMappings()).add(providerMapping);
				}
			}
			// Returned with its blend specification filled by whichever path ran.
			return providerBlendedSelectorDescription;
		}

		// Created on first call from the blended provider object and cached in blendedCapabilities
		// afterwards.
		[LineNumberTable(new byte[] { 160, 204, 107, 145 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual dramevel.ip.bi.bics.dataaccess.consumer.queryview.blending.IBlendedQvCapabilities getBlendedQueryViewCapabilities()
		{
			if (this.blendedCapabilities == null)
			{
				this.blendedCapabilities = new BlendedQueryViewCapabilities((dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.blending.IProviderBlendedQueryView) this.getProviderObject());
			}
			return this.blendedCapabilities;
		}

		// Creates the consumer object for a provider characteristic. Blended structures become
		// BlendedQvStructure and are also registered with addStructure. All other characteristics
		// are cast to IProviderBlendedQvCharacteristic and wrapped in BlendedQvCharacteristic
		// without being registered.
		[LineNumberTable(new byte[] { 160, 212, 107, 114, 103, 130 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.ICharacteristicBase createCharacteristic(dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderCharacteristic providerCharacteristic)
		{
			if (providerCharacteristic is dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.blending.IProviderBlendedQvStructure)
			{
				global::dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.blending.BlendedQvStructure.cko();
				BlendedQvStructure qvStructure = new BlendedQvStructure(this, (dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.blending.IProviderBlendedQvStructure)(object)providerCharacteristic);
				// Registering here is what makes the structure reachable by index, as
				// createMappingFromBlendingSource and the other mapping methods do through
				// countStructures and getStructure.
				this.addStructure(qvStructure);
				return qvStructure;
			}
			global::dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.blending.BlendedQvCharacteristic.few();
			return new BlendedQvCharacteristic(this, (dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.blending.IProviderBlendedQvCharacteristic)(object)providerCharacteristic);
		}

		// Runs the base setup first, then replaces the result set manager with a blended one.
		// getResultSet depends on that replacement for its cast.
		[LineNumberTable(new byte[] { 160, 238, 107, 113 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void setupService(dramevel.ip.bi.@base.application.service.IServiceDescription serviceDescription, dramevel.ip.bi.@base.application.service.IServiceManagement serviceManagement, dramevel.ip.bi.@base.application.IApplicationBase application, dramevel.ip.bi.@base.application.service.IServiceResourceDescription systemDescription)
		{
			base.setupService(serviceDescription, serviceManagement, application, systemDescription);
			dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.RsResultSetManagerBlended.gsq();
			this.resultSetManager = new dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.RsResultSetManagerBlended(this);
		}

		// Writes the flag to the provider and raises STATE_CHANGED only when the new value differs
		// from the current one. Setting the same value again does nothing and raises no event.
		[LineNumberTable(new byte[] { 159, 46, 67, 108, 108, 139 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setPreserveMembers(bool preserveMembers)
		{
			int i = preserveMembers ? 1 : 0;
			bool preserveMembers2 = this.isPreserveMembers();
			if ((preserveMembers2 ? 1 : 0) != i)
			{
				((dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.blending.IProviderBlendedQueryView) this.getProviderObject()).setPreserveMembers(i != 0);
				this.raiseEvent(global::dramevel.ip.bi.@base.application.@base.EventTypes.STATE_CHANGED);
			}
		}

		// Copies this view's state into targetView. A blended target pulls the state itself
		// through copyState. Any other target receives this view's state XML, converted by a view
		// state converter with blended-to-source names for the source of the same name. If no
		// source has the target's name, the XML is converted with no mapping entries added here.
		[LineNumberTable(new byte[] { 161, 40, 107, 109, 101, 118, 115, 103, 146, 119, 102, 168, 105, 137 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void copyStateTo(dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQueryView targetView, long mode)
		{
			if (targetView is BlendedQueryView)
			{
				((BlendedQueryView)targetView).copyState(this, mode);
				return;
			}
			dramevel.ip.bi.bics.dataaccess.consumer.selector.stateconverter.IViewStateConverterServiceDescription serviceDescription = (dramevel.ip.bi.bics.dataaccess.consumer.selector.stateconverter.IViewStateConverterServiceDescription)(object)((dramevel.ip.bi.bics.dataaccess.consumer.selector.stateconverter.IViewStateConverterService.SERVICE_TYPE_VIEW_STATE_CONVERTER).createServiceDescription(this.getSessionAnchor()));
			dramevel.ip.bi.bics.dataaccess.consumer.selector.stateconverter.IViewStateConverterService viewStateConverter = (dramevel.ip.bi.bics.dataaccess.consumer.selector.stateconverter.IViewStateConverterService)(object)((dramevel.ip.bi.@base.application.service.IServiceDescription)serviceDescription).createService((dramevel.ip.bi.@base.application.service.IServiceManagement)this.getApplication(), this);
			dramevel.ip.bi.bics.dataaccess.consumer.selector.stateconverter.IViewStateConverterMappingObject mappingObject = viewStateConverter.createMappingObject();
			// Serializes this view's state with the mode value 8258, the same value copyState uses
			// for its source view.
			mappingObject.setSourceXML(((dramevel.ip.bi.@base.service.xml.IStateSerializer)this).getStateXml(8258L));
			// The target view is matched to a blending source by name; it must be one of this
			// view's sources for names to be translated.
			QvBlendingSource targetSource = (QvBlendingSource)this.getSources().get(((dramevel.ip.bi.@base.application.@base.IObject)targetView).getName());
			if (targetSource != null)
			{
				this.createMappingForBlendingSource(targetSource, mappingObject);
			}
			// The converted XML is applied with the caller's mode through the target's ISelector
			// interface.
			string mappingXml = viewStateConverter.convertXml(mappingObject);
			((dramevel.ip.bi.bics.dataaccess.consumer.selector.ISelector)targetView).setStateByXml(mappingXml, mode);
		}

		// Fills mappingObject for copying state from this blended view into one of its sources:
		// the reverse of createMappingFromBlendingSource. Keys are blended names and values are
		// source-side names, for structure members, characteristics and their attributes.
		[LineNumberTable(new byte[] { 161, 134, 103, 103, 104, 103, 123, 115, 108, 111, 105, 240, 59, 233, 61, 240, 76, 127, 1, 106, 105, 112, 105, 108, 106, 124, 110, 108, 111, 105, 236, 59, 233, 57, 236, 81 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void createMappingForBlendingSource(QvBlendingSource sourceBlendingSource, dramevel.ip.bi.bics.dataaccess.consumer.selector.stateconverter.IViewStateConverterMappingObject mappingObject)
		{
			dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.blending.IProviderQvBlendingSource sourceProviderBlendingSource = sourceBlendingSource.getProviderObject();
			for (int i = 0; i < sourceBlendingSource.countStructures(); i++)
			{
				dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvStructureMemberAccessor blendedSourceStructure = sourceBlendingSource.getStructure(i);
				List blendedSourceMembers = blendedSourceStructure.getMembers();
				IEnumerator enumerator = ((IEnumerable)blendedSourceMembers).GetEnumerator();
				while (((IEnumerator)enumerator).MoveNext())
				{
					object next = ((IEnumerator)enumerator).Current;
					dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember blendedSourceMember = (dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember)next;
					dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderStructureMember providerStructureMember = (dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderStructureMember)((IObjectProviderAccess)(object)blendedSourceMember).getProviderObject();
					if (providerStructureMember is dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.blending.IProviderBlendedObjectSourceAccess)
					{
						string sourceName = ((dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.blending.IProviderBlendedObjectSourceAccess)providerStructureMember).getSourceName(sourceProviderBlendingSource);
						string secondaryMemberName = providerStructureMember.getName();
						// Example: blended member "M1" that comes from source member "X" adds the
						// entry M1 -> X.
						mappingObject.getStructureMemberMapping().put(secondaryMemberName, sourceName);
					}
				}
			}
			foreach (object obj in sourceBlendingSource.getCharacteristicsExt())
			{
				IBlendedQvCharacteristicInternal sourceCharacteristic = (IBlendedQvCharacteristicInternal)obj;
				string sourceCharacteristicName = sourceCharacteristic.getSourceCharacteristicName(sourceBlendingSource);
				string blendedCharacteristicName = sourceCharacteristic.getName();
				// Unlike the opposite direction, the attribute map is keyed by the blended
				// characteristic name.
				mappingObject.getCharacteristicMapping().put(blendedCharacteristicName, sourceCharacteristicName);
				dramevel.ip.bi.@base.application.@base.IUnmodifiableList attributes = sourceCharacteristic.getAttributes();
				if (!attributes.isEmpty())
				{
					Map attributesMapping = mappingObject.getAttributeMappingForCharacteristic(blendedCharacteristicName);
					IEnumerator enumerator4 = ((IEnumerable)attributes).GetEnumerator();
					while (((IEnumerator)enumerator4).MoveNext())
					{
						object next4 = ((IEnumerator)enumerator4).Current;
						dramevel.ip.bi.bics.dataaccess.consumer.selector.IAttribute sourceAttribute = (dramevel.ip.bi.bics.dataaccess.consumer.selector.IAttribute)next4;
						object providerObject = ((IObjectProviderAccess)(object)sourceAttribute).getProviderObject();
						if (providerObject is dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.blending.IProviderBlendedObjectSourceAccess)
						{
							sourceCharacteristicName = ((dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.blending.IProviderBlendedObjectSourceAccess)providerObject).getSourceName(sourceProviderBlendingSource);
							blendedCharacteristicName = sourceAttribute.getName();
							// No null check is made on the source-side attribute name here, unlike
							// createMappingFromBlendingSource.
							attributesMapping.put(blendedCharacteristicName, sourceCharacteristicName);
						}
					}
				}
			}
		}

		// Copies state from sourceView into this view through a view state converter. The source's
		// state XML, serialized with mode 8258, is translated using a source-to-blended mapping
		// when sourceView is one of this view's sources. When it is another blended view, the
		// mapping is built source by source. In any other case no mapping entries are added. The
		// converted XML is applied here with the caller's mode.
		[LineNumberTable(new byte[] { 161, 22, 118, 115, 103, 146, 119, 102, 104, 112, 173, 105, 105 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void copyState(dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQueryView sourceView, long mode)
		{
			dramevel.ip.bi.bics.dataaccess.consumer.selector.stateconverter.IViewStateConverterServiceDescription serviceDescription = (dramevel.ip.bi.bics.dataaccess.consumer.selector.stateconverter.IViewStateConverterServiceDescription)(object)((dramevel.ip.bi.bics.dataaccess.consumer.selector.stateconverter.IViewStateConverterService.SERVICE_TYPE_VIEW_STATE_CONVERTER).createServiceDescription(this.getSessionAnchor()));
			dramevel.ip.bi.bics.dataaccess.consumer.selector.stateconverter.IViewStateConverterService viewStateConverter = (dramevel.ip.bi.bics.dataaccess.consumer.selector.stateconverter.IViewStateConverterService)(object)((dramevel.ip.bi.@base.application.service.IServiceDescription)serviceDescription).createService((dramevel.ip.bi.@base.application.service.IServiceManagement)this.getApplication(), this);
			dramevel.ip.bi.bics.dataaccess.consumer.selector.stateconverter.IViewStateConverterMappingObject mappingObject = viewStateConverter.createMappingObject();
			mappingObject.setSourceXML(((dramevel.ip.bi.@base.service.xml.IStateSerializer)sourceView).getStateXml(8258L));
			// A source wrapper is found only when the source view's name matches a blending source
			// name.
			QvBlendingSource qvSource = (QvBlendingSource)this.getSources().get(((dramevel.ip.bi.@base.application.@base.IObject)sourceView).getName());
			if (qvSource != null)
			{
				this.createMappingFromBlendingSource(qvSource, mappingObject);
			}
			else
			{
				// A blended view that is not itself a source of this view is handled by matching
				// its sources to this view's sources by name.
				if (sourceView is BlendedQueryView)
				{
					this.createMappingFromBlendedQueryView((BlendedQueryView)sourceView, mappingObject);
				}
			}
			string mappingXml = viewStateConverter.convertXml(mappingObject);
			this.setStateByXml(mappingXml, mode);
		}

		// Hidden public member that returns getResultSet(); the IRsResultSetManagerSimple
		// implementation below routes through it.
		[LineNumberTable(1)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		[Modifiers(Modifiers.Public | Modifiers.Synthetic | Modifiers.Bridge)]
		[NameSig("getResultSet", "()Ldramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IResultSet;")]
		public virtual dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IResultSet __nfdaa8715d30c5e1c06232623()
		{
			return this.getResultSet();
		}


		// Hidden public override that returns the narrowed provider object from
		// getProviderObject().
		[LineNumberTable(1)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[NameSig("getProviderObject", "()Ljava.lang.Object;")]
		[Modifiers(Modifiers.Public | Modifiers.Synthetic | Modifiers.Bridge)]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		public override object __nc20b234f0110dca289c14e27()
		{
			return this.getProviderObject();
		}


		// Hidden public member that returns the narrowed service description;
		// IService.getServiceDescription below forwards to it.
		[LineNumberTable(1)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[NameSig("getServiceDescription", "()Ldramevel.ip.bi.base.application.service.IServiceDescription;")]
		[Modifiers(Modifiers.Public | Modifiers.Synthetic | Modifiers.Bridge)]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		public virtual dramevel.ip.bi.@base.application.service.IServiceDescription __n1bd77b804e159a2386697f8c()
		{
			return this.getServiceDescription();
		}



		// Hidden override that returns getCharacteristic(name) cast to the selector characteristic
		// interface.
		[LineNumberTable(1)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[NameSig("getCharacteristic", "(Ljava.lang.String;)Ldramevel.ip.bi.bics.dataaccess.consumer.selector.ICharacteristic;")]
		[Modifiers(Modifiers.Public | Modifiers.Synthetic | Modifiers.Bridge)]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		public override dramevel.ip.bi.bics.dataaccess.consumer.selector.ICharacteristic __n1d275685effbbb7fb822d93e(string name)
		{
			return (global::dramevel.ip.bi.bics.dataaccess.consumer.selector.ICharacteristic)this.getCharacteristic(name);
		}



		// The explicit interface members from here on forward to this class or its base and cast
		// the result to the type each interface declares.
		[HideFromJava]
		dramevel.ip.bi.bics.dataaccess.consumer.queryview.blending.IBlendedQvCharacteristic dramevel.ip.bi.bics.dataaccess.consumer.queryview.blending.IBlendedQueryView.getCharacteristic(string name)
		{
			return (global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.blending.IBlendedQvCharacteristic)this.getCharacteristic(name);
		}

		[HideFromJava]
		dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvAxis dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQueryView.getRowsAxis()
		{
			return this.getRowsAxis();
		}

		[HideFromJava]
		dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvAxis dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQueryView.getColumnsAxis()
		{
			return this.getColumnsAxis();
		}

		[HideFromJava]
		dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvAxis dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQueryView.getFreeAxis()
		{
			return this.getFreeAxis();
		}

		[HideFromJava]
		dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristic dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQueryView.getCharacteristic(string name)
		{
			return (global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristic)this.getCharacteristic(name);
		}

		// Returns the result of the base QueryView member __n147e3c85fb9b1e5c6549a2ba for the
		// index, cast to IQvStructure. The other getStructure members below call the same member.
		[HideFromJava]
		dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvStructure dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQueryView.getStructure(int index)
		{
			return (global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvStructure)((QueryView)this).__n147e3c85fb9b1e5c6549a2ba(index);
		}

		[HideFromJava]
		dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvDataCell dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQueryView.getDataCell()
		{
			return this.getDataCell();
		}

		[HideFromJava]
		dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvDataCell dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQueryView.getDataCell(dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvStructureMember firstMember, dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvStructureMember secondMember)
		{
			return this.getDataCell(firstMember, secondMember);
		}

		[HideFromJava]
		dramevel.ip.bi.@base.application.@base.IModifiableList dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQueryView.getConditions()
		{
			return this.getConditions();
		}

		[HideFromJava]
		dramevel.ip.bi.bics.dataaccess.consumer.queryview.condition.IQvCondition dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQueryView.createCondition()
		{
			return this.createCondition();
		}

		[HideFromJava]
		dramevel.ip.bi.@base.application.@base.IModifiableList dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQueryView.getExceptions()
		{
			return this.getExceptions();
		}

		[HideFromJava]
		dramevel.ip.bi.bics.dataaccess.consumer.queryview.exception.IQvException dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQueryView.createException()
		{
			return this.createException();
		}

		[HideFromJava]
		dramevel.ip.bi.@base.application.@base.IModifiableList dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQueryView.getDrillOperations()
		{
			return this.getDrillOperations();
		}

		[HideFromJava]
		dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsResultSetManager dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQueryView.getResultSetManager()
		{
			return this.getResultSetManager();
		}

		// All getCharacteristic interface members end in the same blended lookup, so every
		// interface sees the same object for a given name.
		[HideFromJava]
		dramevel.ip.bi.bics.dataaccess.consumer.selector.ICharacteristic dramevel.ip.bi.bics.dataaccess.consumer.selector.ISelector.getCharacteristic(string name)
		{
			return (global::dramevel.ip.bi.bics.dataaccess.consumer.selector.ICharacteristic)this.getCharacteristic(name);
		}

		[HideFromJava]
		dramevel.ip.bi.bics.dataaccess.consumer.selector.IStructure dramevel.ip.bi.bics.dataaccess.consumer.selector.ISelector.getStructure(int index)
		{
			return (global::dramevel.ip.bi.bics.dataaccess.consumer.selector.IStructure)((QueryView)this).__n147e3c85fb9b1e5c6549a2ba(index);
		}

		[HideFromJava]
		dramevel.ip.bi.@base.application.@base.IModifiableList dramevel.ip.bi.bics.dataaccess.consumer.selector.ISelector.getStructures()
		{
			return this.__n2ba931aad21f668f9e112c88();
		}

		[HideFromJava]
		dramevel.ip.bi.@base.application.@base.IModifiableList dramevel.ip.bi.bics.dataaccess.consumer.selector.ISelector.getCharacteristicsWithoutStructures()
		{
			return this.__n6d64bf2bfb5a9453157361d3();
		}

		[HideFromJava]
		dramevel.ip.bi.bics.dataaccess.consumer.selector.command.ICommandFactory dramevel.ip.bi.bics.dataaccess.consumer.selector.ISelector.getCommandFactory()
		{
			return this.getCommandFactory();
		}

		[HideFromJava]
		dramevel.ip.bi.bics.dataaccess.consumer.selector.IDesignTimeInfo dramevel.ip.bi.bics.dataaccess.consumer.selector.ISelector.getDesignTimeInfo()
		{
			return this.getDesignTimeInfo();
		}

		[HideFromJava]
		dramevel.ip.bi.@base.application.@base.IUnmodifiableList dramevel.ip.bi.bics.dataaccess.consumer.selector.ISelector.getMdDimensions()
		{
			return this.__nfb11ec6e200dac481b7bc4ab();
		}

		// Both IService members forward to hidden base or class members rather than calling the
		// public getters directly.
		[HideFromJava]
		dramevel.ip.bi.@base.application.IApplication dramevel.ip.bi.@base.application.service.IService.getApplication()
		{
			return this.__n1756ead56718482edca34106();
		}

		[HideFromJava]
		dramevel.ip.bi.@base.application.service.IServiceDescription dramevel.ip.bi.@base.application.service.IService.getServiceDescription()
		{
			return this.__n1bd77b804e159a2386697f8c();
		}

		[HideFromJava]
		dramevel.ip.bi.bics.dataaccess.consumer.selector.IStructureWithKeyFigureCheck dramevel.ip.bi.bics.dataaccess.consumer.selector.IStructureContainer.getStructure(int index)
		{
			return ((QueryView)this).__n147e3c85fb9b1e5c6549a2ba(index);
		}

		// Goes through the hidden member, which ends in the blended getResultSet and its cast to
		// IResultSetBlended.
		[HideFromJava]
		dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IResultSet dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsResultSetManagerSimple.getResultSet()
		{
			return this.__nfdaa8715d30c5e1c06232623();
		}

		// Same structure lookup as the other getStructure members, cast to
		// IQvStructureMemberAccessor.
		[HideFromJava]
		dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvStructureMemberAccessor dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristicContainer.getStructure(int index)
		{
			return (global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvStructureMemberAccessor)((QueryView)this).__n147e3c85fb9b1e5c6549a2ba(index);
		}
	}
}
