/*
 * Wraps a provider-side sorting for one design-time info object and translates between consumer
 * objects and provider objects. Getters and setDirection pass straight through to the provider
 * sorting, while getInfoObject and getSupportedAttributes map provider objects back to consumer
 * objects, either the wrapped info object or one of its attributes looked up by name. Both setters
 * first check whether the provider already holds the requested sort and skip the provider call if
 * so.
 */
namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.designtime.model
{
	using IKVM.Attributes;
	using Type = dramevel.ip.bi.bics.dataaccess.@base.constants.Sorting.Type;
	using IDtSorting = dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.IDtSorting;
	using IDtMemberAccessSorting = dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.IDtMemberAccessSorting;
	using IDtInfoObject = dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.IDtInfoObject;
	using IDtAttributeContainer = dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.IDtAttributeContainer;
	using IDtAttribute = dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.IDtAttribute;
	using Direction = dramevel.ip.bi.bics.dataaccess.@base.constants.Sorting.Direction;
	using Presentation = dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation;
	using IRestrictedModifiableList = dramevel.ip.bi.bics.dataaccess.@base.IRestrictedModifiableList;
	using Collections = java.util.Collections;
	using List = java.util.List;
	using Iterator = java.util.Iterator;
	using ISessionAnchor = dramevel.ip.bi.@base.service.session.ISessionAnchor;
	using ISessionBoundObject = dramevel.ip.bi.@base.service.session.ISessionBoundObject;
	using IModifiableList = dramevel.ip.bi.@base.application.@base.IModifiableList;
	using IModifiableListBase = dramevel.ip.bi.@base.application.@base.IModifiableListBase;
	using IUnmodifiableList = dramevel.ip.bi.@base.application.@base.IUnmodifiableList;
	using ModifiableList = dramevel.ip.bi.@base.application.@base.impl.ModifiableList;
	using IProviderDtAttribute = dramevel.ip.bi.bics.dataaccess.provider.designtime.IProviderDtAttribute;
	using IProviderDtSorting = dramevel.ip.bi.bics.dataaccess.provider.designtime.IProviderDtSorting;
	using IProviderDtInfoObject = dramevel.ip.bi.bics.dataaccess.provider.designtime.IProviderDtInfoObject;

	/// <summary>
	/// A sorting where:
	/// <ul>
	///  <li> each result-row is sorted based on attribute values or member key )
	/// or )
	///  <li> the result rows are sorted based on member presentation
	/// ) </ul>
	/// 
	/// </summary>
	/// <seealso cref= IDtSorting </seealso>
	/// <seealso cref= IDtMemberAccessSorting </seealso>
	[Implements(new string[]{"dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.IDtMemberAccessSorting"})]
	public class DtSorting : java.lang.Object, IDtMemberAccessSorting
	{
		// Consumer object this sorting belongs to; getInfoObject and getSupportedAttributes cast
		// it to IDtAttributeContainer, so it must implement that interface for those calls.
		private readonly IDtInfoObjectInternal infoObject;
		private readonly IProviderDtSorting providerSorting;

		public DtSorting(IDtInfoObjectInternal infoObject, IProviderDtSorting providerSorting) => (this.infoObject, this.providerSorting) = (infoObject, providerSorting);

		public virtual Type getType() => providerSorting.getType();

		public virtual IDtInfoObject getInfoObject()
		{
			// Only a MEMBERS sorting refers to an info object; any other sort type yields null.
			if (getType() != Type.MEMBERS)
			{
				return null;
			}

			// Reference comparison: if the provider sorts on this object's own provider object,
			// the wrapper itself is returned; otherwise the target is taken to be one of its
			// attributes, found by the provider object's name.
			if (providerSorting.getInfoObject() == infoObject.getProviderObject())
			{
				return infoObject;
			}

			return (IDtInfoObject) ((IDtAttributeContainer) infoObject).getAttributes().get(providerSorting.getInfoObject().getName());
		}

		public virtual Presentation getPresentation() => providerSorting.getPresentation();

		public virtual Direction getDirection() => providerSorting.getDirection();

		public virtual void setDirection(Direction direction) => providerSorting.setDirection(direction);

		[return: Signature("()Lcom/sap/ip/bi/base/application/base/IUnmodifiableList<Lcom/sap/ip/bi/bics/dataaccess/consumer/impl/designtime/model/DtAttribute;>;")]
		public virtual IUnmodifiableList getSupportedAttributes()
		{
			List providerAttributes = providerSorting.getAttributes();
			// A null provider list is passed on as null rather than becoming an empty list.
			if (providerAttributes is null)
			{
				return null;
			}
			// Sized to the provider list's count and bound to the session anchor of the info
			// object's application.
			IModifiableListBase result = ModifiableList.createModifiableList(((ISessionBoundObject) infoObject.getApplication()).getSessionAnchor(), providerAttributes.size());
			IDtAttributeContainer attributeContainer = (IDtAttributeContainer)infoObject;
			for (Iterator it = providerAttributes.iterator(); it.hasNext();)
			{
				IProviderDtAttribute providerAttribute = (IProviderDtAttribute) it.next();
				((IModifiableList) result).add((DtAttribute) attributeContainer.getAttributes().get(providerAttribute.getName()));
			}
			// Locked only after every attribute has been added, because the adds above happen on
			// the same list.
			result.setLocked(true);
			return result;
		}

		// The parameter shadows the field; the caller's object is cast to IDtInfoObjectInternal to
		// reach its provider object, and the provider's list is wrapped read-only.
		[Signature("(Lcom/sap/ip/bi/bics/dataaccess/consumer/designtime/model/IDtInfoObject;)Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/base/constants/Presentation;>;")]
		public virtual List getSupportedPresentations(IDtInfoObject infoObject) => Collections.unmodifiableList(providerSorting.getPresentations(((IDtInfoObjectInternal)infoObject).getProviderObject()));

		public virtual void setSortByMembersPresentation(IDtInfoObject infoObject, Presentation presentation)
		{
			// Skips the provider call when it would not change anything; the object check compares
			// references through getInfoObject.
			if (Type.MEMBERS == getType() && getInfoObject() == infoObject && getPresentation() == presentation)
			{
				return;
			}

			providerSorting.setSortByMembersPresentation((IProviderDtInfoObject) ((DtObject) infoObject).getProviderObject(), presentation);
		}

		public virtual void setSortByDefault()
		{
			dramevel.ip.bi.@base.application.@base.ValueType memberValueType = infoObject.getMemberValueType();
			Presentation defaultPresentation;
			// Numeric and date-time members always default to KEY; for example a date-valued
			// object gets KEY even if it lists other member access presentations.
			if (memberValueType.isNumber() || memberValueType.isDateTime())
			{
				defaultPresentation = Presentation.KEY;
			}
			else
			{
				// Other value types take the first member access presentation, falling back to
				// DISPLAY_KEY when that list is empty.
				IRestrictedModifiableList memberAccessPresentations = infoObject.getMemberAccessPresentations();
				if (((List) memberAccessPresentations).size() > 0)
				{
					defaultPresentation = (Presentation) ((List) memberAccessPresentations).get(0);
				}
				else
				{
					defaultPresentation = Presentation.DISPLAY_KEY;
				}
			}

			IProviderDtInfoObject providerObject = infoObject.getProviderObject();
			// If the provider does not support the chosen presentation for this object, the
			// sorting is left unchanged; no other presentation is tried.
			if (!providerSorting.getPresentations(providerObject).contains(defaultPresentation))
			{
				return;
			}

			// Same redundancy check as in setSortByMembersPresentation, but done on provider
			// objects directly.
			if (Type.MEMBERS == providerSorting.getType() && providerSorting.getPresentation() == defaultPresentation && providerSorting.getInfoObject() == providerObject)
			{
				return;
			}
			providerSorting.setSortByMembersPresentation(providerObject, defaultPresentation);
		}
	}
}
