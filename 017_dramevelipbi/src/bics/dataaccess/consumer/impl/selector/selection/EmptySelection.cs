using System;
using dramevel.ip.bi.bics.dataaccess.consumer.selector.selection;

namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.selection
{
	public class EmptySelection : java.lang.Object, ISelection, dramevel.ip.bi.@base.@event.IEventSource, dramevel.ip.bi.@base.service.xml.IStateSerializer, dramevel.ip.bi.@base.service.xml.IStateDomReader, dramevel.ip.bi.@base.service.xml.IStateDomWriter, ICartesianProduct, ISelectionComponent
	{
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public EmptySelection(dramevel.ip.bi.@base.application.service.IService service)
		{
			this.service = service;
			// One unmodifiable empty list is made per instance and returned by every getComponents
			// call.
			this.emptyUnmodifiableList = dramevel.ip.bi.@base.application.@base.impl.ModifiableList.createEmptyUnmodifiableList();
		}

		public virtual ICartesianProduct getCartesianProduct()
		{
			// Returning this lets the same object serve as the selection, its cartesian product
			// and its root component.
			return this;
		}

		public virtual string getDisplayString(dramevel.ip.bi.bics.dataaccess.@base.constants.PresentationType presentationType, bool omitAttributes)
		{
			// Every getDisplayString overload lands here, so the text is empty for any
			// presentation type.
			return "";
		}

		public virtual dramevel.ip.bi.bics.dataaccess.consumer.selector.ISelector getSelector()
		{
			return null;
		}

		public virtual bool isEmpty()
		{
			// This reports false even though isEmptySelection and isAll report true. Callers that
			// need to recognise this object must ask isEmptySelection.
			return false;
		}

		public virtual bool isEmptySelection()
		{
			return true;
		}

		public virtual bool isAll()
		{
			return true;
		}

		public virtual bool isChangeable()
		{
			return false;
		}

		public virtual bool supportsComplexSelections()
		{
			return false;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual ISelectionComponent getRootComponent()
		{
			return getCartesianProduct();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual void setRootComponent(ISelectionComponent component)
		{
			// Structural changes are refused rather than ignored, so a caller cannot believe it
			// altered an empty selection.
			throw java.lang.Throwable.__unmap(new java.lang.UnsupportedOperationException());
		}

		public virtual bool isCartesianProduct()
		{
			return true;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual ICartesianProduct getCartesianProductShell()
		{
			return getCartesianProduct();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual void setCartesianProduct(ICartesianProduct cartesianProduct)
		{
			throw java.lang.Throwable.__unmap(new java.lang.UnsupportedOperationException());
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual ISelectionComponent createComponent(dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.ComponentType componentType)
		{
			throw java.lang.Throwable.__unmap(new java.lang.UnsupportedOperationException());
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual dramevel.ip.bi.@base.@event.EventRegistrationEnumeration getEventRegistrations()
		{
			// Asking for registrations throws, while registering and unregistering below quietly
			// do nothing. No listener is ever stored.
			throw java.lang.Throwable.__unmap(new java.lang.UnsupportedOperationException());
		}

		public virtual void registerEventListener(dramevel.ip.bi.@base.@event.EventType eventType, dramevel.ip.bi.@base.@event.IEventListener listener)
		{
			;
		}

		public virtual void unregisterEventListener(dramevel.ip.bi.@base.@event.EventType eventType, dramevel.ip.bi.@base.@event.IEventListener listener)
		{
			;
		}

		public virtual dramevel.ip.bi.@base.application.@base.IModifiableList getComponents()
		{
			return this.emptyUnmodifiableList;
		}

		public virtual dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members.IComponentList getMemberSelection(dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObject infoObject)
		{
			// No member selection exists for any info object, so callers get null rather than an
			// empty list.
			return null;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.ComponentType getType()
		{
			// This matches isCartesianProduct, since the object stands in as its own cartesian
			// product.
			return global::dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.ComponentType.CARTESIAN_PRODUCT;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public string getDisplayString()
		{
			// The default form uses the SELECTION presentation type and keeps attributes.
			return getDisplayString(global::dramevel.ip.bi.bics.dataaccess.@base.constants.PresentationType.SELECTION, false);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public string getDisplayString(bool omitAttributes)
		{
			bool omit = omitAttributes;
			return getDisplayString(global::dramevel.ip.bi.bics.dataaccess.@base.constants.PresentationType.SELECTION, omit);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public string getDisplayString(dramevel.ip.bi.bics.dataaccess.@base.constants.PresentationType presentationType)
		{
			return getDisplayString(presentationType, false);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual bool copyContent(ISelectionComponent component)
		{
			throw java.lang.Throwable.__unmap(new java.lang.UnsupportedOperationException());
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual bool copyContent(ISelection selection)
		{
			throw java.lang.Throwable.__unmap(new java.lang.UnsupportedOperationException());
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual void writeStateIntoDom(dramevel.ip.bi.@base.service.xml.IDomWriter domWriter, long mode)
		{
			// The serializer is fetched through the factory for the service's session anchor on
			// each call. This requires the service given to the constructor to be non-null.
			dramevel.ip.bi.bics.dataaccess.consumer.impl.@base.IStateDomSerializer stateDomSerializer = (dramevel.ip.bi.bics.dataaccess.consumer.impl.@base.IStateDomSerializer)global::dramevel.ip.bi.bics.dataaccess.consumer.impl.@base.IStateDomSerializer.FACTORY.instantiateObject(this.service.getSessionAnchor());
			// The serializer receives this object with the caller's writer and mode, so the shape
			// of the empty selection's state is decided by the serializer.
			stateDomSerializer.serializeEmptySelection(this, domWriter, mode);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual string getStateXml(long mode)
		{
			// The helper is built once on first use and then shared by all three state-reading
			// methods.
			if (this.serializerHelper == null)
			{
				this.serializerHelper = new dramevel.ip.bi.@base.service.xml.StateSerializerHelper(this, "BICS_VIEW");
			}
			return this.serializerHelper.getStateXml(mode);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual void getStateXml(java.io.OutputStream outputStream, long mode)
		{
			if (this.serializerHelper == null)
			{
				this.serializerHelper = new dramevel.ip.bi.@base.service.xml.StateSerializerHelper(this, "BICS_VIEW");
			}
			this.serializerHelper.getStateXml(outputStream, mode);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual dramevel.ip.bi.@base.service.xml.IDomReader getStateDomReader(long mode)
		{
			if (this.serializerHelper == null)
			{
				this.serializerHelper = new dramevel.ip.bi.@base.service.xml.StateSerializerHelper(this, "BICS_VIEW");
			}
			return this.serializerHelper.getStateDomReader(mode);
		}

		public virtual bool supportsSetState()
		{
			// Reports false, and the setStateByXml overloads below return without reading their
			// input.
			return false;
		}

		public virtual void setStateByXml(string xml)
		{
			;
		}

		public virtual void setStateByXml(java.io.InputStream inputStream)
		{
			;
		}

		public virtual void setStateByXml(dramevel.ip.bi.@base.service.xml.IDomReader reader)
		{
			;
		}

		public virtual bool readStateFromDom(dramevel.ip.bi.@base.service.xml.IDomReader domReader, bool defaultState)
		{
			// Returns false for any reader, so no state is ever taken in.
			return false;
		}

		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
		private dramevel.ip.bi.@base.application.service.IService service;

		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
		private dramevel.ip.bi.@base.application.@base.IModifiableListBase emptyUnmodifiableList;

		/// <summary>
		/// Stays null until one of the getStateXml or getStateDomReader methods first needs it.
		/// </summary>
		private dramevel.ip.bi.@base.service.xml.StateSerializerHelper serializerHelper;
	}
}
