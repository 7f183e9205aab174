/*
 * Keeps a list of selection components (single members, intervals and ranges) for one info object,
 * and copies every change to the list into a provider-side component list. The list is built
 * lazily: setup() wraps the provider's components the first time an accessor needs them. While
 * that runs, the componentsSetupInProcess flag stops the overridden add, set, remove and clear
 * methods from writing the same components back to the provider. Input strings are parsed into
 * select-option lines, mapped to components, read ahead as one batch and then applied. Validation,
 * copying, membership tests and state XML work on the same list. Event raising is switched off
 * during bulk rebuilds and the caller's setting is restored afterwards.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using java.io;
using java.lang;
using java.util;
using dramevel.ip.bi.@base.application;
using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.@base.application.@base.impl;
using dramevel.ip.bi.@base.application.message;
using dramevel.ip.bi.@base.@event;
using dramevel.ip.bi.@base.service.objectfactory;
using dramevel.ip.bi.@base.service.session;
using dramevel.ip.bi.@base.service.xml;
using dramevel.ip.bi.bics.dataaccess.@base;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.bics.dataaccess.consumer.impl.@base;
using dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview;
using dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.variableprocessor;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.bics.dataaccess.consumer.selector;
using dramevel.ip.bi.bics.dataaccess.consumer.selector.parser;
using dramevel.ip.bi.bics.dataaccess.consumer.selector.parser.exceptions;
using dramevel.ip.bi.bics.dataaccess.consumer.selector.selection;
using dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members;
using dramevel.ip.bi.bics.dataaccess.consumer.selector.variableprocessor;
using dramevel.ip.bi.bics.dataaccess.provider.selector.optional;
using dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members;
using dramevel.ip.bi.bics.exceptions;
using dramevel.ip.bi.util;
using dramevel.ip.bi.util.builder.bi;
using ComponentType = dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.ComponentType;
using RangeOperator = dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.RangeOperator;
using RangeSign = dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.RangeSign;
using IComponent = dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members.IComponent;
using EventTypes = dramevel.ip.bi.bics.dataaccess.@base.constants.EventTypes;

namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.selection
{
	/// <summary>
	/// Component list for one characteristic selection. The consumer components live in the
	/// inherited ModifiableList, and providerList is kept in step with them by position: index k in
	/// one list corresponds to index k in the other.
	/// </summary>
	[Implements(new string[] { "dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.selection.IComponentListBase" })]
	[Signature("Lcom/sap/ip/bi/base/application/base/impl/ModifiableList<Lcom/sap/ip/bi/bics/dataaccess/consumer/selector/selection/members/IComponent;>;Lcom/sap/ip/bi/bics/dataaccess/consumer/impl/selector/selection/IComponentListBase;")]
	public class ComponentList : ModifiableList, IComponentListBase, IComponentList, IModifiableList, List, Collection, Iterable, IUnmodifiableList, IEventSource, IComponent, ISelectionComponent, IInputEnabled, IStateSerializer, IStateDomReader, IStateDomWriter, IObject, IModifiableListBase, IEventSourceBase, IEventListener, IDestructible, ISessionBoundObject, IComponentStateDomReader, IObjectProviderAccess
	{
		// Info object every entry must belong to, with one exception: add also accepts an
		// attribute whose container equals it. It also creates new components and supplies the
		// selector, the message manager and the application properties used throughout.
		private IInfoObjectBase infoObject;

		// Provider-side list that setup() reads from once. After that, add, add(index), set, both
		// remove overloads and clear write their change into it at the same index.
		private IProviderComponentList providerList;

		// True when the info object's provider object implements
		// IProviderSpecialKeyMembersAccessor. When false, SK input lines are turned into EQ lines,
		// and getInputString escapes with ignore-hash set.
		private bool isSpecialKeyAware;

		// Set at the start of the first setup() call; every later call returns at once, so the
		// provider list is wrapped only once per instance.
		private bool componentsSetup;

		// True only while setup() is adding the wrappers it built. The mutators test it so that
		// components which came from providerList are not added to providerList again.
		private bool componentsSetupInProcess;

		// Created on first use by any state XML method and then shared by all of them.
		private StateSerializerHelper serializerHelper;

		// Creates the instance through the session's object factory, then binds the info object
		// and provider list with the three-argument setup. Components are not built until first
		// access.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			45, 123, 105
		})]
		public static IComponentListBase createObject(ISessionAnchor sessionAnchor, IInfoObjectBase infoObject, IProviderComponentList providerList)
		{
			IComponentListBase componentListBase = (IComponentListBase)ObjectFactoryService.getInstance().instantiateObject(sessionAnchor, ikvm.runtime.Util.getClassFromTypeHandle(typeof(ComponentList).TypeHandle));
			// Must run before anything else: infoObject and providerList stay null until it does,
			// and most methods dereference them.
			componentListBase.setup(sessionAnchor, infoObject, providerList);
			return componentListBase;
		}

		// Builds consumer wrappers from the provider list on first use. Events are muted for the
		// bulk add. Each provider component is wrapped according to its type: SINGLE_MEMBER,
		// INTERVAL and RANGE are supported, and any other type throws InvalidSelection carrying
		// that type. Each wrapper registers this list for its STATE_CHANGED events, so later edits
		// inside a component reach onEvent.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			87, 107, 103, 103, 103, 103, 108, 183,
			136, 118, 137, 108, 116, 113, 116, 113,
			116, 101, 191, 1, 137, byte.MaxValue, 15, 49,
			239, 82, 104, 103, 135
		})]
		protected internal virtual void setup()
		{
			if (componentsSetup)
			{
				return;
			}
			bool raiseEvents = getRaiseEvents();
			setRaiseEvents(false);
			// Both flags are set before building. Calls that addAll makes back into this class
			// then neither start another build nor mirror the wrappers into providerList.
			componentsSetup = true;
			componentsSetupInProcess = true;
			List components = providerList.getComponents();
			// Loops over an array copy, so the provider list is read once and the loop does not
			// depend on its iterator.
			IProviderComponent[] array = (IProviderComponent[])components.toArray(new IProviderComponent[components.size()]);
			ArrayList arrayList = new ArrayList(array.Length);
			foreach (IProviderComponent providerComponent in array)
			{
				ComponentType type = providerComponent.getType();
				object component;
				if (type == ComponentType.SINGLE_MEMBER)
				{
					component = SingleMember.createSingleMember(infoObject, (IProviderSingleMember)providerComponent);
				}
				else if (type == ComponentType.INTERVAL)
				{
					component = Interval.createInterval(infoObject, (IProviderInterval)providerComponent);
				}
				else if (type == ComponentType.RANGE)
				{
					component = Range.createRange(infoObject, (IProviderRange)providerComponent);
				}
				else
				{
					throw Throwable.__unmap(new BicsBaseRuntimeException("InvalidSelection", new object[] { type }));
				}
				((List)arrayList).add(component);
				((IComponentBase)component).registerEventListener(EventTypes.STATE_CHANGED, this);
			}
			// The wrappers are added in one call after the loop; this works only because
			// componentsSetupInProcess is still true.
			addAll(arrayList);
			componentsSetupInProcess = false;
			// Restores the caller's earlier setting instead of forcing true, so a caller that has
			// muted events keeps them muted.
			setRaiseEvents(raiseEvents);
		}

		// Forces the lazy build first, so the count includes provider components that have not
		// been wrapped yet.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			79, 102
		})]
		public override int size()
		{
			setup();
			return base.size();
		}

		public virtual IInfoObject getInfoObject()
		{
			return infoObject;
		}

		// Keeps a UNION or INTERSECT component alone in the list. Such a component is refused when
		// the list already has any entry, and nothing is accepted when the single existing entry
		// is one. Example: [UNION] (count 1) refuses a SINGLE_MEMBER; [SINGLE_MEMBER] refuses a
		// UNION; an empty list accepts either.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			160, 198, 108, 127, 8, 162, 127, 40,
			130
		})]
		private bool canAddComponent(IComponent component)
		{
			// getComponents() runs setup, so the count reflects the provider's components as well.
			int count = ((List)getComponents()).size();
			if (count > 0 && (component.getType() == ComponentType.UNION || component.getType() == ComponentType.INTERSECT))
			{
				return false;
			}
			if (count == 1 && (((IComponent)((List)getComponents()).get(0)).getType() == ComponentType.UNION || ((IComponent)((List)getComponents()).get(0)).getType() == ComponentType.INTERSECT))
			{
				return false;
			}
			return true;
		}

		// Returns this list itself after making sure it is built. Callers edit it through the
		// overridden mutators, which keep providerList aligned.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			160, 93, 102
		})]
		[Signature("()Lcom/sap/ip/bi/base/application/base/IModifiableList<Lcom/sap/ip/bi/bics/dataaccess/consumer/selector/selection/members/IComponent;>;")]
		public virtual IModifiableList getComponents()
		{
			setup();
			return this;
		}

		// Removes the provider entry at the same index before the consumer entry, so the two lists
		// stay aligned by position. During setup only the consumer list changes.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			160, 224, 107, 102, 210
		})]
		public override object @remove(int index)
		{
			if (!componentsSetupInProcess)
			{
				setup();
				providerList.getComponents().@remove(index);
			}
			return (IComponent)base.@remove(index);
		}

		// Hands parsing to a session-scoped IStateDomParser, which fills this list from the DOM
		// reader. The shorter overloads pass null for readAheadSelection.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			159, 34, 163, 118
		})]
		public virtual bool readStateFromDom(IDomReader domReader, bool defaultState, IComponentList readAheadSelection)
		{
			IStateDomParser stateDomParser = (IStateDomParser)IStateDomParser.FACTORY.instantiateObject(getSessionAnchor());
			return stateDomParser.parseComponentList(this, domReader, defaultState, readAheadSelection);
		}

		// Replaces the whole content with one component, or with each component of a given list.
		// The source's info object must be this one, or both must be compatible characteristics;
		// otherwise a programming error is thrown. Events are muted while clearing and re-adding,
		// and one changed event is raised at the end.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			159, 30, 99, 113, 127, 1, 118, 176,
			240, 69, 159, 13, 143, 103, 135, 166,
			107, 113, 101, 50, 168, 101, 136, 103,
			102
		})]
		public virtual void replaceComponents(IComponent component, bool allowNotExistingValues)
		{
			if (getInfoObject() != component.getInfoObject())
			{
				if (getInfoObject() is ICharacteristic && component.getInfoObject() is ICharacteristic)
				{
					if (!getInfoObject().isCompatible(component.getInfoObject()))
					{
						throw Throwable.__unmap(new BicsProgrammErrorException());
					}
				}
				else
				{
					throw Throwable.__unmap(new BicsProgrammErrorException());
				}
			}
			// The source is rebuilt for this info object when its selector or its info object
			// differs. A compatible characteristic's component therefore becomes one of this
			// list's own.
			if (infoObject.getSelector() != component.getInfoObject().getSelector() || infoObject != component.getInfoObject())
			{
				component = infoObject.createSelectionComponent(component, allowNotExistingValues);
			}
			bool raiseEvents = getRaiseEvents();
			setRaiseEvents(false);
			// clear also empties providerList. Each add below then writes its component into it
			// again.
			clear();
			if (component is IComponentList)
			{
				// Each element goes through add(IComponent). The ignore flag, the selector and
				// info object checks, flattening and canAddComponent all apply, so some source
				// elements may not be kept.
				Iterator iterator = ((IUnmodifiableList)((IComponentList)component).getComponents()).unmodifiableIterator();
				while (iterator.hasNext())
				{
					@add((IComponent)iterator.next());
				}
			}
			else
			{
				@add(component);
			}
			setRaiseEvents(raiseEvents);
			// Raised after the caller's event setting is restored, in place of one event for each
			// cleared or added component.
			raiseChangedEvent();
		}

		// Runs setup first so that provider components are wrapped before both lists are emptied.
		// During setup only the consumer list is cleared.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			160, 212, 107, 102, 208, 102
		})]
		public override void clear()
		{
			if (!componentsSetupInProcess)
			{
				setup();
				providerList.getComponents().clear();
			}
			base.clear();
		}

		// Appends one component and writes it into providerList. A component flagged to be ignored
		// is dropped and false is returned. A component from another selector instance is
		// unsupported. A component of another info object is accepted only if it is an attribute
		// whose container equals this info object; anything else throws InvalidSelection. A null
		// argument throws ClassCastException.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			160, 146, 102, 130, 123, 162, 123, 176,
			144, 180, 108, 194, 135, 113, 98, 103,
			107, 104, 119, 162, 102, byte.MaxValue, 4, 69,
			107, 102, 215, 170
		})]
		public virtual bool @add(IComponent o)
		{
			if (o != null)
			{
				IComponent component = o;
				if (o is Component && ((Component)o).isShouldIgnoreComponent())
				{
					return false;
				}
				if (component.getInfoObject().getSelector() != getInfoObject().getSelector())
				{
					throw Throwable.__unmap(new UnsupportedOperationException("Component needs to be of the same selector instance!"));
				}
				if (component.getType() == ComponentType.CHARACTERISTIC_SELECTION)
				{
					// A nested characteristic selection is not stored as one entry; its components
					// are passed to addAll instead.
					return addAll((Collection)((IComponentList)component).getComponents());
				}
				// Refusal by the UNION/INTERSECT rule returns false without throwing and changes
				// neither list.
				if (!canAddComponent(component))
				{
					return false;
				}
				IComponentBase componentBase = (IComponentBase)o;
				if (infoObject != componentBase.getInfoObject())
				{
					bool inhomogeneous = true;
					// This local shadows the field; the field is reached as this.infoObject on the
					// next lines.
					IInfoObject infoObject = componentBase.getInfoObject();
					if (infoObject is IAttribute)
					{
						IAttribute attribute = (IAttribute)infoObject;
						if (attribute.getAttributeContainer().Equals(this.infoObject))
						{
							inhomogeneous = false;
						}
					}
					if (inhomogeneous)
					{
						throw Throwable.__unmap(new BicsBaseRuntimeException("InvalidSelection", new object[] { "Inhomogeneous component list" }));
					}
				}
				// The provider entry is added first and then the consumer entry, so the new item
				// ends up at the same position in both lists.
				if (!componentsSetupInProcess)
				{
					setup();
					providerList.getComponents().@add(componentBase.getProviderComponent());
				}
				return base.@add(o);
			}
			throw Throwable.__unmap(new ClassCastException());
		}

		public virtual IProviderComponentList getProviderComponentList()
		{
			return providerList;
		}

		// Joins the display strings of the components with "; ". While the buffer is still empty,
		// a component's string is appended as it is. After that, only non-null, non-empty strings
		// are appended, each preceded by the separator. Example: "", "A", "" and "B" give "A; B",
		// because the buffer stays empty after the first string. The builder comes from a pool and
		// is returned to it by resolveAndRelease.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			159, 99, 131, 102, 144, 110, 107, 122,
			101, 149, 116, 108, 233, 56, 232, 77,
			102, 166
		})]
		public virtual string getDisplayString(PresentationType presentationType, bool omitAttributes)
		{
			setup();
			BiStringBuilder nextAvailable = BiStringBuilderFactory.getNextAvailable(ikvm.runtime.Util.getClassFromTypeHandle(typeof(ComponentList).TypeHandle));
			int i = 0;
			int count = size();
			while (i < count)
			{
				if (nextAvailable.length() == 0)
				{
					nextAvailable.append(((IComponent)base.get(i)).getDisplayString(presentationType, omitAttributes));
				}
				else
				{
					string displayString = ((IComponent)base.get(i)).getDisplayString(presentationType, omitAttributes);
					if (displayString != null && String.instancehelper_length(displayString) > 0)
					{
						nextAvailable.append("; ");
						nextAvailable.append(displayString);
					}
				}
				i++;
			}
			if (nextAvailable == null)
			{
				return "";
			}
			return nextAvailable.resolveAndRelease();
		}

		// True only when there is exactly one component and it is itself a single-member
		// selection; allowNode is passed on to it.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			159, 12, 99, 134, 127, 4, 162
		})]
		public virtual bool isSingleMemberSelection(bool allowNode)
		{
			setup();
			return size() == 1 && ((IComponent)base.get(0)).isSingleMemberSelection(allowNode);
		}

		// Copies another component's content into this list as new components of this info object.
		// Returns true if at least one copy succeeded. A source list is copied element by element
		// after this list is cleared; any other component becomes the only entry. A component
		// whose own copyContent fails is left out.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			158, 254, 131, 102, 130, 144, 107, 108,
			231, 69, 159, 3, 243, 69, 104, 112,
			119, 105, 113, 108, 109, 239, 74, 205,
			101, 109, 191, 19, 113, 109, 113, 201,
			127, 8, 105, 108, 108, 113, 137, 108,
			108, 113, 233, 42, 235, 91, 127, 0,
			111, 223, 0, 113, 101, 109, 148, 111,
			110, 226, 58, 232, 73, 133, 107, 147,
			110, 110, 194
		})]
		public virtual bool copyContent(IComponent component, bool allowNotExistingValues)
		{
			setup();
			bool copied = false;
			if (component.getType() == ComponentType.CHARACTERISTIC_SELECTION)
			{
				getComponents().clear();
				IModifiableList components = ((IComponentList)component).getComponents();
				Iterator iterator = ((List)components).iterator();
				// The warm-up property defaults to false, and only source lists with more than two
				// components take this path. Example: with the property on, a source of 3
				// components gets a batched read-ahead, while one of 2 does not.
				if (getInfoObject().getSelector().getApplication().getProperties().getBooleanValue(ApplicationProperties.PROPERTY_BICS_WARM_UP_CACHE_FOR_BINDING, false) && ((List)components).size() > 2)
				{
					IInfoObject infoObject = component.getInfoObject();
					// When this info object is not compound but the source's is, and the source
					// holds only single members, KEY_NOT_COMPOUND is added to the source's member
					// presentations (only if it is missing) and retrieved for its single members.
					if (!this.infoObject.isCompound() && infoObject.isCompound() != this.infoObject.isCompound())
					{
						IRestrictedModifiableList memberAccessPresentations = infoObject.getMemberAccessPresentations();
						if (!((Collection)memberAccessPresentations).contains(Presentation.KEY_NOT_COMPOUND) && component.isOnlySingleMembersSelection(true))
						{
							((Collection)memberAccessPresentations).add(Presentation.KEY_NOT_COMPOUND);
							infoObject.retrievePresentations((Collection)memberAccessPresentations, (Collection)component.getSingleMembers());
						}
					}
					// Temporary list that only gathers literal members for the read-ahead; it is
					// never added to this list.
					IComponentList componentList = getInfoObject().createSelectionComponentList();
					while (iterator.hasNext())
					{
						IComponent component2 = (IComponent)iterator.next();
						// KEY is used only when both this info object and the element's info
						// object are compound; in every other case KEY_NOT_COMPOUND is used.
						Presentation presentation = (((!this.infoObject.isCompound() || !component2.getInfoObject().isCompound()) ? Presentation.KEY_NOT_COMPOUND : Presentation.KEY));
						ComponentType type = component2.getType();
						ILiteralMember literalMember;
						if (type == ComponentType.SINGLE_MEMBER)
						{
							// Single-member elements that are not a plain single-member selection
							// (nodes not allowed) add nothing to the read-ahead.
							if (!component2.isSingleMemberSelection(false))
							{
								continue;
							}
							literalMember = copyMember(component2.getSingleMember(), presentation);
							componentList.addMember(literalMember);
						}
						else
						{
							// Only intervals and ranges add their bounds, each non-null low or
							// high as its own literal member. Every other type is skipped.
							if (type != ComponentType.INTERVAL && type != ComponentType.RANGE)
							{
								continue;
							}
							IInterval interval = (IInterval)component2;
							if (interval.getLow() != null)
							{
								this.infoObject.createPresentationLiteralMember();
								literalMember = copyMember(interval.getLow(), presentation);
								componentList.addMember(literalMember);
							}
							if (interval.getHigh() != null)
							{
								this.infoObject.createPresentationLiteralMember();
								literalMember = copyMember(interval.getHigh(), presentation);
								componentList.addMember(literalMember);
							}
						}
					}
					((IMessageProducer)(object)this.infoObject.getSelector().getApplication().getMessageManager()).deactivateMessageCollecting();
					// The batched read-ahead runs between deactivating and reactivating message
					// collecting on the application's message manager.
					ComponentMembersReader.readAheadMembers((List)null, componentList, getInfoObject());
					((IMessageProducer)(object)this.infoObject.getSelector().getApplication().getMessageManager()).activateMessageCollecting();
				}
				// A new iterator is needed because the read-ahead loop may already have used up
				// the first one.
				iterator = ((List)((IComponentList)component).getComponents()).iterator();
				while (iterator.hasNext())
				{
					IComponent component3 = (IComponent)iterator.next();
					// Each target is a new component of this info object with the source element's
					// type, and it is added only when its copyContent succeeds. The add goes
					// through getComponents(), so it is also written into providerList.
					IComponent component4 = getInfoObject().createSelectionComponent(component3.getType());
					if (component4.copyContent(component3, allowNotExistingValues))
					{
						((List)getComponents()).@add(component4);
						copied = true;
					}
				}
			}
			else
			{
				// Runs setup and then empties both this list and providerList before the single
				// copy is made.
				getComponents().clear();
				IComponent component5 = getInfoObject().createSelectionComponent(component.getType());
				if (component5.copyContent(component, allowNotExistingValues))
				{
					((List)getComponents()).@add(component5);
					copied = true;
				}
			}
			return copied;
		}

		// Builds a new presentation literal for this info object. A literal source keeps its own
		// presentation and value. Any other member type is read in the presentation the caller
		// chose, KEY or KEY_NOT_COMPOUND.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			162, 50, 108, 112, 103, 120, 101, 142
		})]
		private ILiteralMember copyMember(IInfoObjectMember member, Presentation presentation)
		{
			ILiteralMember literalMember = infoObject.createPresentationLiteralMember();
			if (member.getType() == MemberType.LITERAL_MEMBER)
			{
				ILiteralMember literalMember2 = (ILiteralMember)member;
				literalMember.setValue(literalMember2.getPresentation(), ((IInfoObjectMember)literalMember2).getValue(literalMember2.getPresentation()));
			}
			else
			{
				literalMember.setValue(presentation, member.getValue(presentation));
			}
			return literalMember;
		}

		// Parses a select-option input string and replaces the content with the resulting
		// components. Null returns false. Input equal to the current input string returns true
		// without changes. Blank input clears the list and returns true. Otherwise the lines are
		// checked against a member limit and mapped to components, their members are read ahead in
		// one batch, and each component receives its line. A ParseException raises InvalidFormat
		// and returns false.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			162, 72, 102, 162, 124, 162, 144, 113,
			166, 226, 70, 118, 109, 103, 162, 127,
			2, 104, 103, 99, 101, 103, 6, 200,
			136, 112, 127, 49, 101, 159, 95, 226,
			69, 102, 99, 98, 167, 99, 163, 127,
			0, 103, 103, 173, 109, 124, 236, 69,
			113, 127, 6, 127, 72, 98, 113, 127,
			6, 127, 72, 98, 113, 127, 6, 127,
			72, 162, 159, 54, 119, 159, 8, 119,
			133, 183, 107, byte.MaxValue, 10, 25, 235, 106,
			99, 103, 127, 0, 144, 124, 101, 143,
			byte.MaxValue, 0, 70, 103, 103, 131, 101, 109,
			150, 103, 231, 74, 127, 10, 127, 6,
			122, 109, 115, 110, 106, 101, 110, 234,
			40, 235, 92, 103, 223, 24, 98, 129,
			127, 34
		})]
		public virtual bool setInputString(string @string, bool autoCorrect)
		{
			if (@string == null)
			{
				return false;
			}
			// hasInputString is tested first because getInputString throws when a component has no
			// stored input line.
			if (hasInputString() && String.instancehelper_equals(@string, getInputString()))
			{
				return true;
			}
			// Whitespace-only input means no selection. The trimmed string is used only for this
			// test; the parser receives the original string.
			if (String.instancehelper_length(String.instancehelper_trim(@string)) == 0)
			{
				if (((List)getComponents()).size() > 0)
				{
					clear();
				}
				return true;
			}
			try
			{
				ISelOptParser selOptParser = (ISelOptParser)ISelOptParser.FACTORY.instantiateObject(getSessionAnchor());
				selOptParser.setup(getSessionAnchor(), @string);
				ISelOptTable input = selOptParser.getInput();
				// The limit comes from the application properties and defaults to -1. The line
				// count is checked only when the limit is above 10, so -1 and values up to 10
				// switch the check off. Example: limit 50 and 60 lines gives a warning with 60 and
				// 50, returns false and leaves the old content unchanged.
				int integerValue = infoObject.getSelector().getApplication().getProperties().getIntegerValue(IQueryView.PROPERTY_MEMBER_SELECTION_LIMIT_MAX, -1);
				if (integerValue > 10)
				{
					Iterator iterator = input.iterator();
					int count = 0;
					while (iterator.hasNext())
					{
						iterator.next();
						count++;
					}
					if (count > integerValue)
					{
						// Variable characteristics are named by their technical name in the
						// warning; other info objects by their text.
						if (infoObject is IVariableCharacteristicBase)
						{
							((IMessageProducer)infoObject.getSelector().getMessageManagerBase()).addMessage(Level.WARNING, ikvm.runtime.Util.getClassFromTypeHandle(typeof(ComponentList).TypeHandle), "BICS_DA_INPUT_SEL_LIMIT_MAX", new object[]
							{
								infoObject.getName(),
								String.valueOf(count),
								String.valueOf(integerValue)
							});
						}
						else
						{
							((IMessageProducer)infoObject.getSelector().getMessageManagerBase()).addMessage(Level.WARNING, ikvm.runtime.Util.getClassFromTypeHandle(typeof(ComponentList).TypeHandle), "BICS_DA_INPUT_SEL_LIMIT_MAX", new object[]
							{
								infoObject.getText(),
								String.valueOf(count),
								String.valueOf(integerValue)
							});
						}
						return false;
					}
				}
				// The content is cleared only after the limit check passes. Components are added
				// only at the end, so a later NE, NB or NP rejection leaves the list empty.
				clear();
				ArrayList arrayList = null;
				Iterator iterator2 = input.iterator();
				ArrayList arrayList2 = null;
				IComponentList componentList2 = null;
				while (iterator2.hasNext())
				{
					// The component buffer and the read-ahead list are created when the first line
					// arrives. A table with no lines leaves both null and skips the later phases,
					// which still returns true with an empty list.
					if (arrayList2 == null)
					{
						arrayList2 = new ArrayList();
						componentList2 = getInfoObject().createSelectionComponentList();
					}
					ISelOptLine selOptLine = (ISelOptLine)iterator2.next();
					// Without special-key support, SK lines are treated as EQ. The parsed line
					// itself is changed, so the second pass also sees EQ for it.
					if (selOptLine.getOperator() == SelOptOperator.SK && !isSpecialKeyAware)
					{
						selOptLine.setOperator(SelOptOperator.EQ);
					}
					// NE, NB and NP are rejected outright: each adds its own error plus
					// AllRejected with the info object's text, and returns false.
					if (selOptLine.getOperator() == SelOptOperator.NE)
					{
						((IMessageProducer)infoObject.getSelector().getMessageManagerBase()).addMessage(Level.ERROR, getClass(), "NoNotEqual");
						((IMessageProducer)infoObject.getSelector().getMessageManagerBase()).addMessage(Level.ERROR, getClass(), "AllRejected", new object[]
						{
							infoObject.getText()
						});
						return false;
					}
					if (selOptLine.getOperator() == SelOptOperator.NB)
					{
						((IMessageProducer)infoObject.getSelector().getMessageManagerBase()).addMessage(Level.ERROR, getClass(), "NoNotBetween");
						((IMessageProducer)infoObject.getSelector().getMessageManagerBase()).addMessage(Level.ERROR, getClass(), "AllRejected", new object[]
						{
							infoObject.getText()
						});
						return false;
					}
					if (selOptLine.getOperator() == SelOptOperator.NP)
					{
						((IMessageProducer)infoObject.getSelector().getMessageManagerBase()).addMessage(Level.ERROR, getClass(), "NoNotContainPattern");
						((IMessageProducer)infoObject.getSelector().getMessageManagerBase()).addMessage(Level.ERROR, getClass(), "AllRejected", new object[]
						{
							infoObject.getText()
						});
						return false;
					}
					IComponentBase componentBase;
					// EQ, ND, SN or SK lines that include become single members, and including BT
					// lines become intervals. Every other line becomes a range, including every
					// excluding line. Example: an excluding EQ line becomes a range.
					if ((selOptLine.getOperator() == SelOptOperator.EQ || selOptLine.getOperator() == SelOptOperator.ND || selOptLine.getOperator() == SelOptOperator.SN || selOptLine.getOperator() == SelOptOperator.SK) && selOptLine.getSign() == SelOptSign.INCLUDING)
					{
						componentBase = (IComponentBase)((IInfoObject)infoObject).createSelectionComponent(ComponentType.SINGLE_MEMBER);
					}
					else if (selOptLine.getOperator() == SelOptOperator.BT && selOptLine.getSign() == SelOptSign.INCLUDING)
					{
						componentBase = (IComponentBase)((IInfoObject)infoObject).createSelectionComponent(ComponentType.INTERVAL);
					}
					else
					{
						componentBase = (IComponentBase)((IInfoObject)infoObject).createSelectionComponent(ComponentType.RANGE);
					}
					// Each component receives its line together with the shared componentList2,
					// which is read ahead in one call once all lines are mapped.
					componentBase.prepareSetInput(selOptLine, componentList2);
					arrayList2.@add(componentBase);
				}
				bool readAheadFailed = false;
				// The read-ahead result is kept only for variable characteristics. For other info
				// objects it is discarded and readAheadFailed stays false.
				if (componentList2 != null)
				{
					((IMessageProducer)(object)infoObject.getSelector().getApplication().getMessageManager()).deactivateMessageCollecting();
					if (getInfoObject() is IVariableCharacteristic)
					{
						readAheadFailed = !ComponentMembersReader.readAheadMembers((List)null, componentList2, getInfoObject());
					}
					else
					{
						ComponentMembersReader.readAheadMembers((List)null, componentList2, getInfoObject());
					}
					((IMessageProducer)(object)infoObject.getSelector().getApplication().getMessageManager()).activateMessageCollecting();
				}
				if (arrayList2 != null)
				{
					// The second pass walks the same table again. index pairs the k-th parsed line
					// with the k-th component created in the first pass, which holds as long as
					// the table returns its lines in the same order.
					iterator2 = input.iterator();
					int index = 0;
					while (iterator2.hasNext())
					{
						ISelOptLine input2 = (ISelOptLine)iterator2.next();
						IComponentBase componentBase2 = (IComponentBase)arrayList2.get(index);
						index++;
						if (arrayList == null)
						{
							arrayList = new ArrayList();
						}
						// Used only after a failed read-ahead for a variable characteristic. A
						// non-SK single member on a characteristic with no hierarchy and no
						// node-selection support gets the raw low value as a DISPLAY_KEY literal
						// in place of setInput, and is kept. Any other component is kept only if
						// setInput succeeds.
						if (input2.getOperator() != SelOptOperator.SK && readAheadFailed && componentBase2.getType() == ComponentType.SINGLE_MEMBER && infoObject is ICharacteristic && !((ICharacteristic)infoObject).isHierarchyAssigned() && !((ICharacteristic)infoObject).getSelectionStateCapabilities().supportsNodeSelection())
						{
							ILiteralMember literalMember = infoObject.createPresentationLiteralMember();
							literalMember.setValue(Presentation.DISPLAY_KEY, input2.getLow());
							((ISingleMember)componentBase2).set(literalMember);
							arrayList.@add(componentBase2);
						}
						else if (componentBase2.setInput(input2))
						{
							arrayList.@add(componentBase2);
						}
					}
					if (arrayList != null)
					{
						// Accepted components are added together. Lines whose setInput failed are
						// left out, and the method still returns true.
						addAll(arrayList);
					}
				}
				return true;
			}
			catch (ParseException)
			{
			}
			((IMessageProducer)infoObject.getSelector().getMessageManagerBase()).addMessage(Level.ERROR, ikvm.runtime.Util.getClassFromTypeHandle(typeof(RequestedObjects).TypeHandle), "InvalidFormat", new object[]
			{
				getInfoObject().getText(),
				@string
			});
			// Reached only after a ParseException. The InvalidFormat message, issued under the
			// RequestedObjects class, carries the info object's text and the raw input.
			return false;
		}

		// True when every component has an input string; the loop stops at the first false. An
		// empty list gives true.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			163, 72, 98, 172, 101, 108, 7, 238,
			69
		})]
		public virtual bool hasInputString()
		{
			bool result = true;
			Iterator iterator = ((List)getComponents()).iterator();
			while (result && iterator.hasNext())
			{
				IComponent component = (IComponent)iterator.next();
				result = component.hasInputString();
			}
			return result;
		}

		// Rebuilds an input string from each component's stored select-option line, in list order.
		// If any component has no line, UnsupportedOperationException is thrown. Hash escaping is
		// told to ignore '#' when the provider is not special-key aware.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			163, 51, 214, 125, 103, 136, 103, 139,
			121, 232, 56, 232, 76
		})]
		public virtual string getInputString()
		{
			ISelOptTable selOptTable = (ISelOptTable)ISelOptTable.FACTORY.instantiateObject(getSessionAnchor());
			Iterator iterator = ((List)getComponents()).iterator();
			while (iterator.hasNext())
			{
				IComponent component = (IComponent)iterator.next();
				IComponentBase componentBase = (IComponentBase)component;
				ISelOptLine inputSelOptLine = componentBase.getInputSelOptLine();
				if (inputSelOptLine == null)
				{
					throw Throwable.__unmap(new UnsupportedOperationException());
				}
				inputSelOptLine.setIgnoreHashWhenEscaping(!isSpecialKeyAware);
				selOptTable.add(inputSelOptLine);
			}
			return selOptTable.getInputString();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable((ushort)1286)]
		public virtual bool containsMember(IInfoObjectMember member, bool resolveNodes)
		{
			// Passes a null member path.
			return containsMember(member, resolveNodes, null);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable((ushort)571)]
		public virtual bool copyContent(IComponent component)
		{
			// Copies with allowNotExistingValues set to false.
			return copyContent(component, false);
		}

		// Asks an extended provider list first; a TRUE or FALSE answer from it is final. Only for
		// DEFAULT, or for a plain provider list, are the consumer components checked: an empty
		// list gives false, and otherwise every component must report single members only,
		// stopping at the first that does not.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			158, 108, 163, 134, 112, 108, 168, 107,
			98, 107, 130, 135, 107, 162, 162, 112,
			111, 11, 242, 69
		})]
		public virtual bool isOnlySingleMembersSelection(bool allowNodes)
		{
			TriStateBool triStateBool = TriStateBool.DEFAULT;
			if (providerList is IProviderComponentListExt)
			{
				IProviderComponentListExt providerComponentListExt = (IProviderComponentListExt)providerList;
				triStateBool = providerComponentListExt.isSingleMemberSelection(allowNodes);
			}
			if (triStateBool == TriStateBool.TRUE)
			{
				return true;
			}
			if (triStateBool == TriStateBool.FALSE)
			{
				return false;
			}
			// Called only so that setup runs before the consumer components are read.
			getComponents();
			if (size() == 0)
			{
				return false;
			}
			bool result = true;
			int i = 0;
			int count = size();
			while (result && i < count)
			{
				IComponent component = (IComponent)base.get(i);
				result &= component.isOnlySingleMembersSelection(allowNodes);
				i++;
			}
			return result;
		}

		// Decides whether a member passes this selection. An empty list means no restriction and
		// gives true. A single component gives its own answer, and a null entry counts as true.
		// With several components, every excluding range is checked first and any one rejecting
		// the member gives false. Then any including range or non-range component containing the
		// member gives true.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			158, 75, 67, 112, 194, 113, 114, 102,
			140, 226, 70, 98, 103, 136, 104, 111,
			103, 113, 118, 98, 143, 226, 56, 236,
			80, 104, 111, 103, 145, 118, 98, 143,
			194, 98, 111, 226, 49, 236, 86
		})]
		public virtual bool containsMember(IInfoObjectMember member, bool resolveNodes, string memberPath)
		{
			if (((List)getComponents()).size() == 0)
			{
				return true;
			}
			if (((List)getComponents()).size() == 1)
			{
				IComponent component = (IComponent)((List)getComponents()).get(0);
				if (component == null || component.containsMember(member, resolveNodes, memberPath))
				{
					return true;
				}
				return false;
			}
			// Ends true only if at least one excluding range was seen and no including or
			// non-range component reset the flag. Example: ranges excluding A and B with member C
			// give true; adding a single member X makes C give false.
			bool onlyExcluding = false;
			IModifiableList components = getComponents();
			int i = ((List)components).size();
			int j = 0;
			IComponent component2;
			for (; j < i; j++)
			{
				component2 = (IComponent)((List)components).get(j);
				if (component2 != null && component2.getType() == ComponentType.RANGE && ((IRange)component2).getSign() == RangeSign.EXCLUDING)
				{
					onlyExcluding = true;
					if (!component2.containsMember(member, resolveNodes, memberPath))
					{
						return false;
					}
				}
			}
			j = 0;
			for (; j < i; j++)
			{
				component2 = (IComponent)((List)components).get(j);
				if (component2 != null)
				{
					if (component2.getType() == ComponentType.RANGE)
					{
						if (((IRange)component2).getSign() == RangeSign.INCLUDING)
						{
							onlyExcluding = false;
							if (component2.containsMember(member, resolveNodes, memberPath))
							{
								return true;
							}
						}
					}
					else
					{
						onlyExcluding = false;
						if (component2.containsMember(member, resolveNodes, memberPath))
						{
							return true;
						}
					}
				}
			}
			return onlyExcluding;
		}

		// Removes every component that is a single-member selection of exactly this member,
		// walking from the end so that indices stay valid. Returns true when nothing was removed;
		// removeMember reads that as still needing an excluding range.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			165, 3, 98, 110, 109, 124, 104, 226,
			60, 232, 71
		})]
		private bool removeExplicitlyListedComponents(IInfoObjectMember member)
		{
			bool nothingRemoved = true;
			for (int index = size() - 1; index >= 0; index--)
			{
				IComponent component = (IComponent)base.get(index);
				if (component.isSingleMemberSelection() && component.getSingleMember().Equals(member))
				{
					// This goes through the overridden remove(int), so providerList loses the same
					// entry.
					@remove(index);
					nothingRemoved = false;
				}
			}
			return nothingRemoved;
		}

		// Wraps the member in a new single-member component of this info object and adds it
		// through add, so all of add's checks apply. Virtual query-view members are ignored.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			161, 117, 107, 118, 103, 136
		})]
		public virtual void addMember(IInfoObjectMember member)
		{
			if (!(member is IQvCharacteristicMemberVirtual))
			{
				ISingleMember singleMember = (ISingleMember)((IInfoObject)infoObject).createSelectionComponent(ComponentType.SINGLE_MEMBER);
				singleMember.set(member);
				@add(singleMember);
			}
		}

		// Replaces the entry at index and writes the change into providerList. A
		// characteristic-selection element removes the old entry, inserts all of its components at
		// that index, and returns the old entry. Unlike add, an entry from a different info object
		// is always refused, with no attribute exception, and canAddComponent is not consulted.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			160, 251, 102, 130, 123, 176, 144, 109,
			104, 115, 194, 135, 113, 223, 4, 107,
			102, 216, 174
		})]
		public virtual IComponent @set(int index, IComponent element)
		{
			if (element != null)
			{
				IComponent component = element;
				if (component.getInfoObject().getSelector() != getInfoObject().getSelector())
				{
					throw Throwable.__unmap(new UnsupportedOperationException("Component needs to be of the same selector instance!"));
				}
				if (component.getType() == ComponentType.CHARACTERISTIC_SELECTION)
				{
					IComponent component2 = (IComponent)base.get(index);
					@remove(index);
					addAll(index, (Collection)((IComponentList)component).getComponents());
					return component2;
				}
				IComponentBase componentBase = (IComponentBase)element;
				if (infoObject != componentBase.getInfoObject())
				{
					throw Throwable.__unmap(new BicsBaseRuntimeException("InvalidSelection", new object[] { "Inhomogeneous component list" }));
				}
				if (!componentsSetupInProcess)
				{
					setup();
					providerList.getComponents().@set(index, componentBase.getProviderComponent());
				}
				return (IComponent)base.@set(index, element);
			}
			throw Throwable.__unmap(new ClassCastException());
		}

		// Insert variant of add with the same ignore, selector, flattening and UNION/INTERSECT
		// checks, but the info object must match exactly. A refused component returns silently,
		// and null throws ClassCastException.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			160, 104, 102, 130, 123, 161, 123, 176,
			144, 115, 133, 135, 113, 223, 4, 107,
			102, 183, 108, 193, 136, 101, 139
		})]
		public virtual void add(int index, IComponent element)
		{
			if (element != null)
			{
				IComponent component = element;
				if (component is Component && ((Component)component).isShouldIgnoreComponent())
				{
					return;
				}
				if (component.getInfoObject().getSelector() != getInfoObject().getSelector())
				{
					throw Throwable.__unmap(new UnsupportedOperationException("Component needs to be of the same selector instance!"));
				}
				if (component.getType() == ComponentType.CHARACTERISTIC_SELECTION)
				{
					addAll(index, (Collection)((IComponentList)component).getComponents());
					return;
				}
				IComponentBase componentBase = (IComponentBase)element;
				if (infoObject != componentBase.getInfoObject())
				{
					throw Throwable.__unmap(new BicsBaseRuntimeException("InvalidSelection", new object[] { "Inhomogeneous component list" }));
				}
				if (!canAddComponent(component))
				{
					return;
				}
				if (!componentsSetupInProcess)
				{
					setup();
					providerList.getComponents().@add(index, componentBase.getProviderComponent());
				}
				base.@add(index, element);
				return;
			}
			throw Throwable.__unmap(new ClassCastException());
		}

		// Leaves every field unset; createObject, or the three-argument setup, must follow before
		// use.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable((ushort)79)]
		public ComponentList()
		{
		}

		// Binds the instance: initializes the base list for the session and stores the info object
		// and provider list. Special-key awareness is fixed here from the type of the provider
		// object. Components are built later by setup().
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			58, 136, 103, 103, 180
		})]
		public virtual void setup(ISessionAnchor sessionAnchor, IInfoObjectBase infoObject, IProviderComponentList providerList)
		{
			base.setup(sessionAnchor, 0);
			this.infoObject = infoObject;
			this.providerList = providerList;
			isSpecialKeyAware = infoObject.getProviderObject() is IProviderSpecialKeyMembersAccessor;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable((ushort)213)]
		public virtual ComponentType getType()
		{
			// add, set and add(index) test for this type to flatten one component list into
			// another.
			return ComponentType.CHARACTERISTIC_SELECTION;
		}

		// Finds the element's position before removing it, so the provider entry at the same index
		// can be dropped. An element that is not found leaves providerList unchanged.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			160, 236, 107, 102, 136, 103, 242, 69
		})]
		public override bool @remove(object o)
		{
			if (!componentsSetupInProcess)
			{
				setup();
				int index = indexOf(o);
				if (index >= 0)
				{
					providerList.getComponents().@remove(index);
				}
			}
			return base.@remove(o);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			161, 32, 102
		})]
		[NameSig("toString", "()Ljava.lang.String;")]
		public override string ToString()
		{
			setup();
			// A header with the info object's name and text, followed by the base list's text on a
			// new line.
			return new StringBuilder("Characteristic selection list:").append(infoObject.getName()).append(" ").append(infoObject.getText()).append("\n").append(base.ToString()).ToString();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable((ushort)408)]
		public virtual string getName()
		{
			return infoObject.getName();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable((ushort)413)]
		public virtual string getText()
		{
			return infoObject.getText();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			161, 48, 118, 105
		})]
		public virtual void writeStateIntoDom(IDomWriter domWriter, long mode)
		{
			// Serialization is handed to a session-scoped IStateDomSerializer with the caller's
			// mode.
			IStateDomSerializer stateDomSerializer = (IStateDomSerializer)IStateDomSerializer.FACTORY.instantiateObject(getSessionAnchor());
			stateDomSerializer.serializeComponentList(this, domWriter, mode);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable((ushort)424)]
		public virtual bool readStateFromDom(IDomReader domReader, bool defaultState)
		{
			// Passes a null read-ahead selection.
			return readStateFromDom(domReader, defaultState, null);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable((ushort)430)]
		public virtual bool readStateFromDom(IDomReader domReader, bool defaultState, IComponentList readAheadSelection, bool autoCorrect)
		{
			return readStateFromDom(domReader, defaultState, readAheadSelection);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			161, 71, 104
		})]
		public virtual void replaceComponents(IComponent component)
		{
			// Replaces without allowing values that do not exist.
			replaceComponents(component, false);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable((ushort)496)]
		public virtual object getProviderObject()
		{
			// Returns the provider component list.
			return getProviderComponentList();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable((ushort)501)]
		public string getDisplayString()
		{
			// Uses SELECTION presentation and keeps attributes.
			return getDisplayString(PresentationType.SELECTION, false);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable((ushort)506)]
		public string getDisplayString(bool omitAttributes)
		{
			return getDisplayString(PresentationType.SELECTION, omitAttributes);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable((ushort)511)]
		public string getDisplayString(PresentationType presentationType)
		{
			return getDisplayString(presentationType, false);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable((ushort)516)]
		public virtual bool isSingleMemberSelection()
		{
			// Nodes are not allowed in this overload.
			return isSingleMemberSelection(false);
		}

		// Defined only for exactly one component, which decides what single member it returns; any
		// other size throws UnsupportedOperationException.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			161, 162, 134, 108, 180
		})]
		public virtual IInfoObjectMember getSingleMember()
		{
			setup();
			if (size() == 1)
			{
				return ((IComponent)base.get(0)).getSingleMember();
			}
			throw Throwable.__unmap(new UnsupportedOperationException());
		}

		// Smallest level reported by any component, starting from 9999. An empty list gives 0, and
		// a result still equal to 9999 is also reported as 0. Example: levels 3 and 1 give 1.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			161, 173, 107, 130, 102, 120, 103, 103,
			226, 61, 232, 70, 107, 130
		})]
		public virtual int getMinimumLevel()
		{
			if (size() == 0)
			{
				return 0;
			}
			int minimum = 9999;
			Iterator iterator = ((ModifiableList)this).iterator();
			while (iterator.hasNext())
			{
				IComponent component = (IComponent)iterator.next();
				int minimumLevel = component.getMinimumLevel();
				if (minimum > minimumLevel)
				{
					minimum = minimumLevel;
				}
			}
			if (minimum == 9999)
			{
				minimum = 0;
			}
			return minimum;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable((ushort)561)]
		public virtual bool hasAlternativeName()
		{
			return infoObject.hasAlternativeName();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable((ushort)566)]
		public virtual string getAlternativeName()
		{
			return infoObject.getAlternativeName();
		}

		// String input is always offered for this list.
		public virtual bool supportsStringInput()
		{
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable((ushort)693)]
		public bool setInputString(string @string)
		{
			// Calls the main overload with autoCorrect set to true.
			return setInputString(@string, true);
		}

		// Runs setInputString's parse and mapping without touching the list. Null gives false and
		// an empty string gives true; unlike setInputString, a whitespace-only string is not
		// treated as empty. Each line is mapped to a component, the members are read ahead, and
		// each component validates its line. The first failure or a ParseException gives false. No
		// limit and no negated-operator checks run here, and SK is not in the single-member
		// mapping, so SK lines become ranges.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			162, 232, 102, 162, 139, 226, 69, 118,
			109, 167, 98, 167, 98, 163, 101, 102,
			102, 173, 141, 159, 37, 119, 159, 8,
			119, 133, 183, 107, 233, 44, 235, 87,
			103, 207, 102, 103, 131, 127, 15, 109,
			149, 127, 29, 226, 59, 255, 26, 73,
			134, 162
		})]
		public virtual bool validateInputString(string @string)
		{
			if (@string == null)
			{
				return false;
			}
			if (String.instancehelper_length(@string) == 0)
			{
				return true;
			}
			try
			{
				ISelOptParser selOptParser = (ISelOptParser)ISelOptParser.FACTORY.instantiateObject(getSessionAnchor());
				selOptParser.setup(getSessionAnchor(), @string);
				ISelOptTable input = selOptParser.getInput();
				Iterator iterator = input.iterator();
				ArrayList arrayList = null;
				IComponentList componentList = null;
				while (iterator.hasNext())
				{
					if (arrayList == null)
					{
						arrayList = new ArrayList();
						componentList = getInfoObject().createSelectionComponentList();
					}
					ISelOptLine selOptLine = (ISelOptLine)iterator.next();
					IComponentBase componentBase;
					if ((selOptLine.getOperator() == SelOptOperator.EQ || selOptLine.getOperator() == SelOptOperator.ND || selOptLine.getOperator() == SelOptOperator.SN) && selOptLine.getSign() == SelOptSign.INCLUDING)
					{
						componentBase = (IComponentBase)((IInfoObject)infoObject).createSelectionComponent(ComponentType.SINGLE_MEMBER);
					}
					else if (selOptLine.getOperator() == SelOptOperator.BT && selOptLine.getSign() == SelOptSign.INCLUDING)
					{
						componentBase = (IComponentBase)((IInfoObject)infoObject).createSelectionComponent(ComponentType.INTERVAL);
					}
					else
					{
						componentBase = (IComponentBase)((IInfoObject)infoObject).createSelectionComponent(ComponentType.RANGE);
					}
					componentBase.prepareSetInput(selOptLine, componentList);
					arrayList.@add(componentBase);
				}
				if (componentList != null)
				{
					ComponentMembersReader.readAheadMembers((List)null, componentList, getInfoObject());
				}
				if (arrayList != null)
				{
					iterator = input.iterator();
					int index = 0;
					while (iterator.hasNext())
					{
						ISelOptLine input2 = (ISelOptLine)iterator.next();
						IComponentBase componentBase2 = (IComponentBase)arrayList.get(index);
						index++;
						if (!componentBase2.validateInput(input2))
						{
							return false;
						}
					}
				}
				return true;
			}
			catch (ParseException)
			{
			}
			return false;
		}

		// Validates each component, then applies list-level rules. Rejections are marked in a
		// per-index flag array, and num4 counts them. num5 counts accepted range selections and
		// num6 accepted node selections. With autoCorrect, a warning reports the rejections and
		// the rejected entries are removed. The result is true only when nothing was rejected.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			158, 156, 102, 103, 103, 99, 99, 99,
			168, 104, 111, 143, 106, 102, 113, 137,
			108, 166, 108, 230, 50, 235, 84, 151,
			208, 131, 127, 6, 232, 69, 176, 104,
			143, 118, 137, 103, 108, 102, 134, 101,
			108, 140, 137, 127, 125, 102, 102, 131,
			133, 102, 102, 227, 38, 238, 98, 109,
			255, 12, 69, 114, 102, 191, 12, 106,
			106, 106, 102, 230, 61, 237, 74, 110,
			104, 127, 12, 109, 127, 12, 101, 159,
			22, 106, 106, 9, 235, 71
		})]
		public virtual bool validate(ISelectionCapabilities capabilities, bool raiseMessages, bool autoCorrect)
		{
			IModifiableList modifiableList = getComponents();
			int num3 = ((List)modifiableList).size();
			int num4 = 0;
			int num5 = 0;
			int num6 = 0;
			bool[] array = new bool[num3];
			// array[i] keeps each component's own result; the later rules only turn true entries
			// to false, never the reverse.
			for (int i = 0; i < num3; i++)
			{
				IComponent component = (IComponent)((List)modifiableList).get(i);
				array[i] = component.validate(capabilities, raiseMessages, autoCorrect);
				if (!array[i])
				{
					num4++;
				}
				else if (component is IComponentBase)
				{
					IComponentBase componentBase = (IComponentBase)component;
					if (componentBase.isNodeSelection())
					{
						num6++;
					}
					if (componentBase.isRangeSelection())
					{
						num5++;
					}
				}
			}
			IMessageManagerBase messageManagerBase = (IMessageManagerBase)(object)infoObject.getSelector().getMessageManager();
			// Nodes and ranges together are allowed only on structure characteristics whose
			// capabilities support excluding nodes. Even then, a range must be EQUAL and EXCLUDING
			// with a low bound that is a node, member, formula, server-based formula or
			// restriction; any other range selection is rejected.
			if (num5 > 0 && num6 > 0)
			{
				bool excludingOfNodesSupported = false;
				if (infoObject is ICharacteristic && ((ICharacteristic)infoObject).isStructure())
				{
					excludingOfNodesSupported = capabilities.supportsExcludingOfNodes();
				}
				// Without support for excluding nodes, every accepted range selection is rejected
				// and the NoNodesAndRanges message is raised. With support, the message is raised
				// only if some range broke the rule.
				bool raiseNodesAndRanges = !excludingOfNodesSupported;
				for (int j = 0; j < num3; j++)
				{
					IComponent component2 = (IComponent)((List)modifiableList).get(j);
					if (!array[j] || !(component2 is IComponentBase))
					{
						continue;
					}
					IComponentBase componentBase2 = (IComponentBase)component2;
					if (!excludingOfNodesSupported)
					{
						if (componentBase2.isRangeSelection())
						{
							array[j] = false;
							num4++;
						}
					}
					else if (componentBase2.isRangeSelection())
					{
						if (componentBase2 is IRange)
						{
							IRange range = (IRange)componentBase2;
							if (range.getOperator() != RangeOperator.EQUAL || range.getSign() != RangeSign.EXCLUDING || range.getLow() == null || (!range.getLow().getType().isNode() && range.getLow().getType() != MemberType.MEMBER && range.getLow().getType() != MemberType.SERVER_BASED_FORMULA && range.getLow().getType() != MemberType.FORMULA && range.getLow().getType() != MemberType.RESTRICTION))
							{
								array[j] = false;
								num4++;
								raiseNodesAndRanges = true;
							}
						}
						else
						{
							array[j] = false;
							num4++;
							raiseNodesAndRanges = true;
						}
					}
				}
				if (raiseNodesAndRanges && raiseMessages)
				{
					((IMessageProducer)messageManagerBase).addMessage(Level.ERROR, getClass(), "NoNodesAndRanges", new object[] { infoObject.getText() });
				}
			}
			if (!capabilities.supportsMultipleComponents() && num3 > 1)
			{
				if (raiseMessages)
				{
					((IMessageProducer)messageManagerBase).addMessage(Level.ERROR, getClass(), "OnlyOneSupported", new object[] { infoObject.getText() });
				}
				// Rejects accepted entries from the end until only one accepted entry remains.
				// Example: 4 entries with flags T,F,T,T and num4 1: the last two are rejected,
				// num4 becomes 3, and only the first stays accepted.
				if (num3 - num4 > 1)
				{
					int num9 = num3 - 1;
					while (num4 + 1 < num3)
					{
						if (array[num9])
						{
							array[num9] = false;
							num4++;
						}
						num9--;
					}
				}
			}
			// The warning is AllRejected when every entry was rejected, OneRejected for exactly
			// one, and otherwise Rejected with the count. Removal runs from the end so earlier
			// indices stay valid, and it goes through the overridden remove(int), which also
			// updates providerList.
			if (autoCorrect && num4 > 0)
			{
				if (num4 == num3)
				{
					((IMessageProducer)messageManagerBase).addMessage(Level.WARNING, getClass(), "AllRejected", new object[] { infoObject.getText() });
				}
				else if (num4 == 1)
				{
					((IMessageProducer)messageManagerBase).addMessage(Level.WARNING, getClass(), "OneRejected", new object[] { infoObject.getText() });
				}
				else
				{
					((IMessageProducer)messageManagerBase).addMessage(Level.WARNING, getClass(), "Rejected", new object[]
					{
						String.valueOf(num4),
						infoObject.getText()
					});
				}
				for (int num10 = num3 - 1; num10 >= 0; num10--)
				{
					if (!array[num10])
					{
						((List)modifiableList).@remove(num10);
					}
				}
			}
			// Without autoCorrect nothing is removed, but the result still reports whether
			// anything was rejected.
			return num4 == 0;
		}

		// Equal to itself. Otherwise it can equal only a component with the same info object.
		// Against another characteristic selection of the same size, entries are compared pairwise
		// in order with Equals, and a null entry matches only a null entry. Against a single
		// component, it is equal when this list holds exactly one entry and the other component's
		// equals accepts it.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			163, 208, 103, 162, 113, 135, 113, 162,
			144, 135, 118, 98, 108, 205, 101, 104,
			137, 119, 98, 108, 234, 57, 238, 75,
			194, 108, 245, 69
		})]
		public sealed override bool equals(object obj)
		{
			if (obj == this)
			{
				return true;
			}
			if (obj != null && obj is IComponent)
			{
				IComponent component = (IComponent)obj;
				if (component.getInfoObject() != getInfoObject())
				{
					return false;
				}
				if (component.getType() == ComponentType.CHARACTERISTIC_SELECTION)
				{
					IComponentList componentList = (IComponentList)component;
					if (size() == ((List)componentList.getComponents()).size())
					{
						bool equal = true;
						Iterator iterator = ((List)getComponents()).iterator();
						Iterator iterator2 = ((List)componentList.getComponents()).iterator();
						while (equal && iterator.hasNext())
						{
							object next = iterator.next();
							object next2 = iterator2.next();
							if (next != next2 && (next == null || next2 == null))
							{
								equal = false;
								continue;
							}
							if (next != null)
							{
								equal = next.Equals(next2);
							}
						}
						return equal;
					}
				}
				else if (size() == 1)
				{
					return component.equals(((List)getComponents()).get(0));
				}
			}
			return false;
		}

		public sealed override int hashCode()
		{
			// Constant for every instance, so equal lists always share a hash code whatever their
			// content.
			return 1;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable((ushort)1144)]
		public virtual bool containsMember(IInfoObjectMember member)
		{
			// Node members are resolved in this overload.
			return containsMember(member, true);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 164, 11, 103 })]
		public override void onEvent(IEvent @event)
		{
			base.onEvent(@event);
		}

		[LineNumberTable(new byte[] { 164, 16, 107, 175 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool copyContent(ISelectionComponent component)
		{
			// A selection component that is not an IComponent is not copied and gives false.
			return component is IComponent && copyContent((IComponent)component);
		}

		// Allowed only when every component holds single members only, with nodes allowed.
		// Collects, in list order, the single member of each single-member selection, or all
		// single members of any other component. Otherwise UnsupportedOperationException is
		// thrown.
		[LineNumberTable(new byte[]
		{
			164, 57, 140, 103, 135, 103, 141, 107,
			109, 101, 237, 58, 232, 74, 162
		})]
		[Signature("()Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/consumer/selector/IInfoObjectMember;>;")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual List getSingleMembers()
		{
			if (isOnlySingleMembersSelection(true))
			{
				int count = size();
				ArrayList arrayList = new ArrayList(count);
				for (int i = 0; i < count; i++)
				{
					IComponent component = (IComponent)base.get(i);
					if (component.isSingleMemberSelection())
					{
						arrayList.@add(component.getSingleMember());
					}
					else
					{
						arrayList.addAll((Collection)component.getSingleMembers());
					}
				}
				return arrayList;
			}
			throw Throwable.__unmap(new UnsupportedOperationException());
		}

		// Asks every component to resolve its literals against the given members. All components
		// are visited even after a failure, and the result is true only if each succeeded. An
		// empty list gives true.
		[LineNumberTable(new byte[]
		{
			164, 80, 130, 108, 110, 58, 232, 69
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool resolveLiterals(List members)
		{
			bool resolved = true;
			if (size() > 0)
			{
				int i = 0;
				int count = size();
				while (i < count)
				{
					resolved &= ((IComponentStateDomReader)((List)getComponents()).get(i)).resolveLiterals(members);
					i++;
				}
			}
			return resolved;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			164, 93, 107, 177
		})]
		public virtual string getStateXml(long mode)
		{
			// The shared helper is created on first use with this list and the "BICS_VIEW" tag;
			// the other state methods repeat the same lazy check.
			if (serializerHelper == null)
			{
				serializerHelper = new StateSerializerHelper(this, "BICS_VIEW");
			}
			return serializerHelper.getStateXml(mode);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			164, 102, 107, 177, 109
		})]
		public virtual void getStateXml(OutputStream outputStream, long mode)
		{
			if (serializerHelper == null)
			{
				serializerHelper = new StateSerializerHelper(this, "BICS_VIEW");
			}
			serializerHelper.getStateXml(outputStream, mode);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			164, 111, 107, 145
		})]
		public virtual IDomReader getStateDomReader(long mode)
		{
			if (serializerHelper == null)
			{
				serializerHelper = new StateSerializerHelper(this, "BICS_VIEW");
			}
			return serializerHelper.getStateDomReader(mode);
		}

		public virtual bool supportsSetState()
		{
			// Setting state by XML is always offered.
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			164, 124, 107, 145, 108
		})]
		public virtual void setStateByXml(string xml)
		{
			if (serializerHelper == null)
			{
				serializerHelper = new StateSerializerHelper(this, "BICS_VIEW");
			}
			serializerHelper.setStateByXml(xml);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			164, 132, 107, 145, 108
		})]
		public virtual void setStateByXml(InputStream inputStream)
		{
			if (serializerHelper == null)
			{
				serializerHelper = new StateSerializerHelper(this, "BICS_VIEW");
			}
			serializerHelper.setStateByXml(inputStream);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			164, 140, 107, 145, 108
		})]
		public virtual void setStateByXml(IDomReader reader)
		{
			if (serializerHelper == null)
			{
				serializerHelper = new StateSerializerHelper(this, "BICS_VIEW");
			}
			serializerHelper.setStateByXml(reader);
		}

		// Takes a member out of the selection. Virtual query-view members are ignored. When the
		// characteristic cannot exclude, only the explicit single-member entries for the member
		// are removed. Otherwise an excluding EQUAL range with the member as its low bound is
		// appended, except when removing the explicit entries succeeded and what remains consists
		// only of single members.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			164, 217, 107, 98, 112, 150, 102, 98,
			108, 136, 102, 139, 103, 98, 133, 212,
			102, 118, 107, 107, 103, 136, 133, 168
		})]
		public virtual void removeMember(IInfoObjectMember member)
		{
			if (member is IQvCharacteristicMemberVirtual)
			{
				return;
			}
			bool supportsExcluding = true;
			if (infoObject is ICharacteristic)
			{
				supportsExcluding = ((ICharacteristic)infoObject).getSelectionStateCapabilities().supportsExcluding();
			}
			if (supportsExcluding)
			{
				bool addExcludingRange = true;
				// With zero or one component nothing is removed and only the range is appended.
				// Example: [A,B,C] minus B removes B and adds no range, while [A, interval] minus
				// A removes A and then appends the excluding range.
				if (size() > 1)
				{
					addExcludingRange = removeExplicitlyListedComponents(member);
					if (!addExcludingRange)
					{
						if (size() == 0)
						{
							// Reached only when every entry was the member itself: the member is
							// added back as a single member, and the excluding range follows.
							addMember(member);
							addExcludingRange = true;
						}
						else
						{
							addExcludingRange = !isOnlySingleMembersSelection(false);
						}
					}
				}
				if (addExcludingRange)
				{
					IRange range = (IRange)((IInfoObject)infoObject).createSelectionComponent(ComponentType.RANGE);
					range.setOperator(RangeOperator.EQUAL);
					range.setSign(RangeSign.EXCLUDING);
					range.setLow(member);
					@add(range);
				}
			}
			else
			{
				removeExplicitlyListedComponents(member);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Public | Modifiers.Final | Modifiers.Synthetic)]
		[LineNumberTable((ushort)1)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override object @set(int i, object o)
		{
			// Casts the element to IComponent and calls the typed set.
			return @set(i, (IComponent)o);
		}

		[LineNumberTable((ushort)1)]
		[Modifiers(Modifiers.Public | Modifiers.Final | Modifiers.Synthetic)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void add(int i, object o)
		{
			// Casts the element to IComponent and calls the typed insert.
			add(i, (IComponent)o);
		}

		[LineNumberTable((ushort)1)]
		[Modifiers(Modifiers.Public | Modifiers.Final | Modifiers.Synthetic)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override bool add(object o)
		{
			// Casts the element to IComponent and calls the typed append.
			return @add((IComponent)o);
		}

		[LineNumberTable((ushort)1)]
		[NameSig("remove", "(I)Ljava.lang.Object;")]
		[Modifiers(Modifiers.Public | Modifiers.Final | Modifiers.Synthetic)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual object __remove(int i)
		{
			// Calls remove(int), so providerList is updated as well.
			return @remove(i);
		}
	}
}
