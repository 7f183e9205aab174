/*
 * Lazily turns the ATTRIBUTES tables of the metadata and state RFC structures into a locked list
 * of provider attributes, which can be read by id, by name or as a whole. The getters by id and by
 * name and getAttributes call setupAttributes first, so the list is built on first access and
 * reused afterwards. The member-access attributes form a second list over the first, filled from
 * the state table MEMBER_ACCESS_ATTRIBUTES. The container listens to each attribute and to that
 * second list, and it keeps the member access mode both in a field and in the state structure.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.@base.@event;
using dramevel.ip.bi.@base.application.service;
using dramevel.ip.bi.bics.dataaccess.consumer.selector;
using dramevel.ip.bi.bics.dataaccess.provider.selector.optional;
using dramevel.ip.bi.bics.dataaccess.resource.impl.bi.@base;
using dramevel.ip.bi.bics.dataaccess.provider.metadata.optional;
using java.util;
using dramevel.ip.bi.@base.application.service.rfcproxy;
namespace dramevel.ip.bi.bics.dataaccess.resource.impl.bi.selector
{
	public abstract class ProviderAttributeContainer : ProviderInfoObject, IProviderAttributeContainer, IProviderMdAttributeContainer, IProviderMemberAccessModeSupport
	{
		/// <summary>
		/// False until setupAttributes has filled and locked supportedAttributes; the constructor
		/// sets it explicitly.
		/// </summary>
		protected internal bool attributesInitialized;
		[Signature("Lcom/sap/ip/bi/bics/dataaccess/resource/impl/bi/base/IObjectListBase<Lcom/sap/ip/bi/bics/dataaccess/provider/selector/optional/IProviderAttribute;>;")]
		protected internal IObjectListBase supportedAttributes;
		protected internal IRequestedObjectListBase requestedAttributes;
		[HideFromReflection()]
		public abstract IMemberAccessMode getDefaultMemberAccessMode();
		[HideFromReflection()]
		public abstract List getMemberAccessModes();
		[MethodImpl(MethodImplOptions.NoInlining)]public virtual IProviderAttribute getAttributeById(int id)
		{
			this.setupAttributes();
			return (IProviderAttribute)this.supportedAttributes.getById(id);
		}
		/// <summary>
		/// Factory hook through which a subclass can return its own ProviderAttribute type; it
		/// receives one metadata row and the state row matched to it.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]protected internal virtual ProviderAttribute createAttribute(IRfcStructure metaData, IRfcStructure state, int abapVersion)
		{
			return new ProviderAttribute(this.service, metaData, state, this, abapVersion);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]protected internal virtual void setupAttributes()
		{
			if (!this.attributesInitialized)
			{
				IRfcTable metaDataAttrTable = this.metaData.getTable("ATTRIBUTES");
				IRfcTable stateAttrTable = this.state.getTable("ATTRIBUTES");
				int metaDataAttrCount = ((List)metaDataAttrTable).size();
				this.supportedAttributes = ObjectList.createObjectList(this.getApplication(), metaDataAttrCount);
				for (int index = 0; index < metaDataAttrCount; index++)
				{
					// Positions the metadata cursor on this row, so that the ID comparison and
					// getTableRow below read it.
					metaDataAttrTable.setRow(index);
					{
                                            int attrStateIndex;
						int count;
						// Linear search of the state table for the row whose ID equals the current
						// metadata ID, so each attribute pairs with its own state even when the
						// two tables list attributes in different orders.
						for (attrStateIndex = 0, count = ((List)stateAttrTable).size(); attrStateIndex < count; attrStateIndex++)
						{
							stateAttrTable.setRow(attrStateIndex);
							if (((IRfcStructure)stateAttrTable).getInt("ID") == ((IRfcStructure)metaDataAttrTable).getInt("ID"))
							{
								// Leaving the loop here keeps the state cursor on the matching
								// row, which getTableRow reads next.
								break;
							}
						}
                                            }
					ProviderAttribute attr = this.createAttribute(metaDataAttrTable.getTableRow(), stateAttrTable.getTableRow(), this.abapVersion);
					attr.registerEventListener(dramevel.ip.bi.bics.dataaccess.@base.constants.EventTypes.STATE_CHANGED, this);
					((IModifiableList)this.supportedAttributes).add(attr);
				}
				((IModifiableListBase)this.supportedAttributes).setLocked(true);
				// Set only after the list is complete and locked, so later calls skip the rebuild.
				this.attributesInitialized = true;
			}
		}
		[MethodImpl(MethodImplOptions.NoInlining)]public virtual List getAttributes()
		{
			this.setupAttributes();
			return this.supportedAttributes;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]public ProviderAttributeContainer(ISystemService service, IRfcStructure metaData, IRfcStructure state, int abapVersion) : base(service, metaData, state, abapVersion)
		{
			this.attributesInitialized = false;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]public virtual IProviderAttribute getAttribute(string name)
		{
			this.setupAttributes();
			return (IProviderAttribute)((IUnmodifiableList)this.supportedAttributes).get(name);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]public virtual List getMemberAccessAttributes()
		{
			if (this.requestedAttributes == null)
			{
				if (this.supportedAttributes == null)
				{
					this.getAttributes();
				}
				// Built once, over the supported attributes, which must exist first; that is why
				// getAttributes is called above.
				this.requestedAttributes = RequestedObjectList.createRequestedObjectList(this.supportedAttributes, this.state.getTable("MEMBER_ACCESS_ATTRIBUTES"), false);
				((IEventSource)this.requestedAttributes).registerEventListener(dramevel.ip.bi.bics.dataaccess.@base.constants.EventTypes.LIST_CHANGED, this);
			}
			return this.requestedAttributes;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]public virtual List getMdAttributes()
		{
			return this.getAttributes();
		}

		/// <summary>
		/// Null until read or set; getMemberAccessMode fills it from the subclass default on first
		/// read.
		/// </summary>
		private IMemberAccessMode memberAccessMode = null;
		[MethodImpl(MethodImplOptions.NoInlining)]public virtual IMemberAccessMode getMemberAccessMode()
		{
			if (this.memberAccessMode == null)
			{
				this.memberAccessMode = this.getDefaultMemberAccessMode();
			}
			return this.memberAccessMode;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]public virtual void setMemberAccessMode(IMemberAccessMode mode)
		{
			// Compared by reference, so passing the current object again writes nothing and raises
			// no event.
			if ((object)this.memberAccessMode != (object)mode)
			{
				this.memberAccessMode = mode;
				// The mode's alternative name is mirrored into the state structure; mode must be
				// non-null whenever it differs from the current value, since its method is called
				// here.
				this.state.set("MEMBER_ACCESS_MODE", mode.getAlternativeName());
				// Only variable-characteristic containers announce the change with
				// MEMBER_ACCESS_MODE_CHANGED; other subclasses update silently.
				if (this is dramevel.ip.bi.bics.dataaccess.resource.impl.bi.selector.variableprocessor.ProviderVariableCharacteristic)
				{
					this.raiseEvent(dramevel.ip.bi.bics.dataaccess.@base.constants.EventTypes.MEMBER_ACCESS_MODE_CHANGED);
				}
			}
		}

	}
}
