/*
 * A characteristic that is a structure, built on Characteristic and also holding its provider-side
 * structure object. Instances come from createStructure, which takes the session anchor from the
 * selector, has the object factory instantiate the Structure class for that session, then calls
 * setupStructure. setupStructure runs the inherited characteristic setup before keeping the
 * provider structure, which containsKeyfigures then asks. Members it creates are StructureMember
 * objects bound to this structure, several explicit interface methods forward to inherited ones,
 * and state serialization is handed to a serializer obtained for the same session.
 */
using dramevel.ip.bi.@base.application.user;
using dramevel.ip.bi.@base.service.objectfactory;
using dramevel.ip.bi.@base.service.session;
using dramevel.ip.bi.@base.service.xml;
using dramevel.ip.bi.bics.dataaccess.consumer.metadata;
using dramevel.ip.bi.bics.dataaccess.consumer.metadata.transienthierarchies;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.bics.dataaccess.consumer.selector;
using dramevel.ip.bi.bics.dataaccess.provider.selector;
namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.selector
{
	[IKVM.Attributes.Implements(new string[] { "dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.IStructureBase" })]
	public sealed class Structure : dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.Characteristic, IStructureBase, dramevel.ip.bi.bics.dataaccess.consumer.selector.IStructure, dramevel.ip.bi.bics.dataaccess.consumer.selector.ICharacteristic, dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectAttributeContainer, dramevel.ip.bi.bics.dataaccess.consumer.selector.IAttributeContainer, dramevel.ip.bi.bics.dataaccess.consumer.metadata.IMdAttributeContainer, dramevel.ip.bi.bics.dataaccess.consumer.selector.IContext, dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObject, dramevel.ip.bi.@base.@event.IEventSource, dramevel.ip.bi.bics.dataaccess.consumer.metadata.IMdInfoObject, dramevel.ip.bi.bics.dataaccess.consumer.km.IDocumentsEnabled, dramevel.ip.bi.@base.application.@base.IObject, dramevel.ip.bi.bics.dataaccess.consumer.km.metadata.IMetaObject, dramevel.ip.bi.bics.dataaccess.@base.ILifeCycleInformation, dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMemberAccessor, dramevel.ip.bi.bics.dataaccess.@base.ICustomParameterContainer, dramevel.ip.bi.@base.service.session.ISessionBoundObject, dramevel.ip.bi.bics.dataaccess.consumer.metadata.IMdCharacteristic, dramevel.ip.bi.bics.dataaccess.consumer.metadata.transienthierarchies.ITransientHierarchyManager, dramevel.ip.bi.bics.dataaccess.consumer.metadata.IMdStructure, dramevel.ip.bi.bics.dataaccess.consumer.selector.IStructureWithKeyFigureCheck, dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.IObjectProviderAccess, dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.ICharacteristicBase, dramevel.ip.bi.@base.@event.IEventListener, dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.IInfoObjectBase, dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.IInfoObjectMemberAccessorBase, dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.IContextBase, dramevel.ip.bi.bics.dataaccess.@base.ICustomParameterContainerBase, dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.IAttributeContainerBase, dramevel.ip.bi.@base.application.@base.impl.IDestructible
	{
		private dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderStructure providerStructure;
		// Plain stored value with no range check; it stays 0 until setStructureIndex is called.
		private int structureIndex;
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining), System.Runtime.CompilerServices.SpecialName]
		public static void ius()
		{
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining), IKVM.Attributes.LineNumberTable(new byte[]
			{
				159, 165, 135, 123, 136
			})]
		public static dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.IStructureBase createStructure(dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.ISelectorBase selectionObject, IProviderStructure providerStructure)
		{
			dramevel.ip.bi.@base.service.session.ISessionAnchor sessionAnchor = selectionObject.getSessionAnchor();
			// The factory creates the object for the selector's session, and the result is cast to
			// IStructureBase, so whatever the factory returns for this class must implement that
			// interface or the cast throws.
			dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.IStructureBase structure = (dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.IStructureBase)ObjectFactoryService.getInstance().instantiateObject(sessionAnchor, ikvm.runtime.Util.getClassFromTypeHandle(typeof(Structure).TypeHandle));
			// Setup must follow creation: the parameterless constructor leaves the provider
			// structure null, so the object is not usable until this call.
			structure.setupStructure(selectionObject, providerStructure);
			return structure;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining), IKVM.Attributes.LineNumberTable(15)]
		public Structure()
			: base()
		{
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining), IKVM.Attributes.LineNumberTable(new byte[]
			{
				159, 181, 104, 103
			})]
		public void setupStructure(dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.ISelectorBase selectionObject, IProviderStructure providerStructure)
		{
			// The inherited setup runs first with the same provider object; the structure-specific
			// reference is stored afterwards, and until it is, containsKeyfigures would
			// dereference null.
			setupCharacteristic(selectionObject, providerStructure);
			this.providerStructure = providerStructure;
		}
		[IKVM.Attributes.HideFromJava]
		dramevel.ip.bi.bics.dataaccess.consumer.selector.hierarchy.IHierarchy dramevel.ip.bi.bics.dataaccess.consumer.selector.ICharacteristic.getHierarchy()
		{
			// Explicit ICharacteristic implementation that forwards to the inherited method of
			// that name.
			return __ne23368ef237622a8f58a7d22();
		}
		public void setStructureIndex(int index)
		{
			// Stored as given; negative or duplicate indexes are accepted.
			structureIndex = index;
		}
		public int getStructureIndex()
		{
			return structureIndex;
		}
		[IKVM.Attributes.HideFromJava]
		dramevel.ip.bi.bics.dataaccess.consumer.selector.ISelector dramevel.ip.bi.bics.dataaccess.consumer.selector.IContext.getSelector()
		{
			// Explicit IContext implementation that returns the selector inherited from
			// Characteristic.
			return base.getSelector();
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining), IKVM.Attributes.LineNumberTable(60)]
		public new dramevel.ip.bi.bics.dataaccess.consumer.selector.ICharacteristicMember createCharacteristicMember(IProviderCharacteristicMember providerMember)
		{
			// Declared with new, so it hides rather than overrides the base method; a call made
			// through a Characteristic-typed reference does not reach it. Each call builds a fresh
			// StructureMember linked to this structure.
			return new dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.StructureMember(this, providerMember);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining), IKVM.Attributes.LineNumberTable(65)]
		public bool containsKeyfigures()
		{
			// Answered entirely by the provider structure, so setupStructure must have run first.
			return providerStructure.containsKeyfigures();
		}
		[IKVM.Attributes.HideFromJava]
		dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMemberAccessor.getMember(string name, dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation presentation)
		{
			// Explicit IInfoObjectMemberAccessor implementation; name and presentation are passed
			// on unchanged.
			return __n839df2e714f61d88f0e438f7(name, presentation);
		}
		[IKVM.Attributes.HideFromJava]
		dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember IInfoObjectBase.lookupMember(IProviderInfoObjectMember providerMember)
		{
			// Explicit IInfoObjectBase implementation that forwards the provider member unchanged.
			return __nfd6fafe132d55cd2deb5afb8(providerMember);
		}
		[IKVM.Attributes.HideFromJava]
		static Structure()
		{
			// Runs once, before Structure is first used, and calls the base class's static method.
			dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.Characteristic.ckk();
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining), IKVM.Attributes.LineNumberTable(new byte[]
			{
				20, 118, 105
			})]
		public override void writeStateIntoDom(IDomWriter domWriter, long mode)
		{
			// A serializer is obtained from the factory for this object's session on every call
			// rather than kept, so each write uses a newly instantiated one.
			dramevel.ip.bi.bics.dataaccess.consumer.impl.@base.IStateDomSerializer stateSerializer = (dramevel.ip.bi.bics.dataaccess.consumer.impl.@base.IStateDomSerializer)dramevel.ip.bi.bics.dataaccess.consumer.impl.@base.IStateDomSerializer.FACTORY.instantiateObject(this.getSessionAnchor());
			// The serializer gets the structure itself together with the writer and the mode value
			// exactly as the caller passed them.
			stateSerializer.serializeStructure(this, domWriter, mode);
		}
		public override bool isStructure()
		{
			// Overrides the base answer with true for every Structure instance.
			return true;
		}
	}
}
