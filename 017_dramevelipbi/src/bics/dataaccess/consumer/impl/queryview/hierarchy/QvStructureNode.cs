/*
 * Represents one member of a query view structure as a hierarchy node. It extends QvNode with
 * lazily built views of the member's provider details: its selection, its key figure and the
 * subset of the query view's data cells that belong to it. Each of these is computed on first
 * request and cached in a field. Only the data cell cache is dropped again, in onEvent, when an
 * event's source is the query view's data cell list. A custom text can replace the member's text
 * presentation, and setting it keeps the node type's custom text mappings in step and raises a
 * state change event on the node type. The explicit interface members forward the consumer
 * interface methods to the base class.
 */
using System;

namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.hierarchy
{
	using IKVM.Attributes;

	using dramevel.ip.bi.@base.application.@base;
	using dramevel.ip.bi.@base.application.@base.impl;
	using dramevel.ip.bi.@base.@event;
	using dramevel.ip.bi.bics.dataaccess.@base.constants;
	using dramevel.ip.bi.bics.dataaccess.consumer.impl.metadata;
	using dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview;
	using dramevel.ip.bi.bics.dataaccess.consumer.impl.selector;
	using dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.selection;
	using dramevel.ip.bi.bics.dataaccess.consumer.metadata;
	using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
	using dramevel.ip.bi.bics.dataaccess.consumer.queryview.hierarchy;
	using dramevel.ip.bi.bics.dataaccess.consumer.selector.selection;
	using dramevel.ip.bi.bics.dataaccess.provider.selector.optional;
	using dramevel.ip.bi.bics.dataaccess.provider.selector.optional.hierarchy;
	using IAttributeMember = dramevel.ip.bi.bics.dataaccess.consumer.selector.IAttributeMember;
	using ICharacteristic = dramevel.ip.bi.bics.dataaccess.consumer.selector.ICharacteristic;
	using IHierarchy = dramevel.ip.bi.bics.dataaccess.consumer.selector.hierarchy.IHierarchy;
	using IInfoObject = dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObject;
	using IInfoObjectMemberAccessor = dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMemberAccessor;
	using INode = dramevel.ip.bi.bics.dataaccess.consumer.selector.hierarchy.INode;
	using INodeType = dramevel.ip.bi.bics.dataaccess.consumer.selector.hierarchy.INodeType;
	using ISelector = dramevel.ip.bi.bics.dataaccess.consumer.selector.ISelector;
	using QvFormula = dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula;
	using Selection = dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.selection.Selection;
	using EventTypes = dramevel.ip.bi.bics.dataaccess.@base.constants.EventTypes;

	/// <summary>
	/// The structure node.
	/// </summary>
	[Implements(new string[] {"dramevel.ip.bi.bics.dataaccess.consumer.queryview.hierarchy.IQvStructureNode", "dramevel.ip.bi.base.event.IEventListener"})]
	public class QvStructureNode : QvNode, IQvStructureNode, IEventListener, dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristicMember, dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvContext, dramevel.ip.bi.bics.dataaccess.consumer.selector.ICharacteristicMember, dramevel.ip.bi.bics.dataaccess.consumer.selector.IContext, dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember, dramevel.ip.bi.bics.dataaccess.consumer.selector.hierarchy.INode
	{

		// Cache of the query view's data cells whose structure member for this node's
		// characteristic is this node. It is null until getDataCells builds it, and onEvent resets
		// it to null when the query view's data cell list raises an event.
		private IModifiableListBase dataCells;



		/// <summary>
		/// The key figure of this structure member.
		/// <para>
		/// Created: 04/12/2005.
		/// </para>
		/// </summary>
		private IMdKeyfigure keyfigure;

		/// <summary>
		/// The selection.
		/// </summary>
		private Selection selection;

		// Text that replaces the member's text presentation in getText and getValue. Null means no
		// custom text. It changes only through setCustomText, which keeps the node type's mappings
		// matched.
		private string customText;

		[LineNumberTable(new byte[] {26, 112, 147})]
		public virtual bool hasSelection()
		{
			// False when the provider member lacks the structure member details interface, so
			// getSelection then returns null without reading the provider.
			return providerMember is IProviderStructureMemberDetails && ((IProviderStructureMemberDetails) providerMember).hasSelection();
		}

		[LineNumberTable(new byte[] {45, 112, 147})]
		public virtual bool hasKeyfigure()
		{
			// Same test as hasSelection; getKeyfigure relies on it before it casts providerMember
			// to the details interface.
			return providerMember is IProviderStructureMemberDetails && ((IProviderStructureMemberDetails) providerMember).hasKeyfigure();
		}

		[LineNumberTable(144)]
		public override string getText()
		{
			return !hasCustomText() ? base.getText() : customText;
		}


		public virtual bool hasCustomText()
		{
			// A reference test only: a custom text counts as present whenever the field is
			// non-null.
			return !string.ReferenceEquals(this.customText, null);
		}

		[LineNumberTable(181)]
		public virtual bool supportsCustomText()
		{
			// Support requires a QvNodeType node type that offers the TEXT presentation.
			// setCustomText checks this before it casts and uses the node type's mappings.
			return !(getNodeType() is QvNodeType) ? false : getNodeType().getPresentations().contains(Presentation.TEXT);
		}

		/// <summary>
		/// Constructor.
		/// <para>
		/// Created: 07/09/2006.
		/// </para> </summary>
		/// <param name="hierarchy"> The hierarchy. </param>
		/// <param name="providerNode"> The provider node. </param>
		[LineNumberTable(new byte[] {159, 185, 234, 55, 231, 74})]
		public QvStructureNode(IQvHierarchyInternal hierarchy, IProviderNode providerNode) : base(hierarchy, providerNode)
		{
			keyfigure = null;
		}

		/// <summary>
		/// Returns the data cells that belong to this structure member.
		/// <para>
		/// Created: 23.03.2007.
		/// </para> </summary>
		/// <returns> The data cells. </returns>
		[LineNumberTable(new byte[] {159, 190, 107, 108, 145, 108, 113, 133, 130, 178, 111, 110, 120, 110, 103, 229, 59, 233, 74})]
		public virtual IUnmodifiableList getDataCells()
		{
			if (dataCells == null)
			{
				IUnmodifiableList dataDataCells = getQueryView().getDataCells();
				int numOfMembers = ((IInfoObjectMemberAccessor) characteristic).getMembers().size();
				// The capacity guess assumes the cells spread evenly over the characteristic's
				// members: 120 cells and 4 members give 30, while 3 cells and 4 members give 1.
				int softLimit = (dataDataCells.size() > numOfMembers ? dataDataCells.size() / numOfMembers : 1);
				dataCells = ModifiableList.createModifiableList(getSessionAnchor(), softLimit);
				for (int i = 0, cnt = dataDataCells.size(); i < cnt; i++)
				{
					IQvDataCellInternal dataCell = (IQvDataCellInternal) dataDataCells.get(i);
					// Identity comparison: a cell is kept only when its structure member for this
					// characteristic is this very node object.
					if (dataCell.getStructureMember((IQvStructure) characteristic) == this)
					{
						((IModifiableList) dataCells).add(dataCell);
					}
				}
			}
			// The cached list is returned until onEvent clears it, so later changes to the query
			// view's cell list appear here only after such an event.
			return dataCells;
		}

		/// <summary>
		/// Returns the selection on this characteristic member if there is one, else null.
		/// <para>
		/// Created: 13.03.2007.
		/// </para> </summary>
		/// <returns> The selection. </returns>
		[LineNumberTable(new byte[] {34, 107, 130, 107, 159, 3})]
		public virtual ISelection getSelection()
		{
			if (!hasSelection())
			{
				return null;
			}
			if (selection == null)
			{
				// Built once on first request from the provider's selection and then reused. The
				// provider selection is not read again while the cache is set.
				selection = new Selection(getSelector(), ((IProviderStructureMemberDetails) providerMember).getSelection(), false);
			}
			return selection;
		}

		/// <summary>
		/// Returns the key figure of this structure member if there is one, else null.
		/// <para>
		/// Created: 13.03.2007.
		/// </para> </summary>
		/// <returns> The key figure. </returns>
		[LineNumberTable(new byte[] {53, 118, 159, 12})]
		public virtual IMdKeyfigure getKeyfigure()
		{
			// When the provider has no key figure, nothing is cached, so the details check repeats
			// on each call and the method returns null.
			if (keyfigure == null && hasKeyfigure())
			{
				keyfigure = new MdKeyfigure((SelectionObject) characteristic.getSelector(), ((IProviderStructureMemberDetails) providerMember).getKeyfigure());
			}
			return keyfigure;
		}

		/// <summary>
		/// Called by the framework when an event is raised.
		/// <para>
		/// Created: 06.02.2008.
		/// </para> </summary>
		/// <param name="event"> The event. </param>
		[LineNumberTable(new byte[] {61, 150, 135})]
		public virtual void onEvent(IEvent @event)
		{
			// Reference test against the list the query view returns now. Any other event source
			// leaves the cache in place.
			if (@event.getSourceObject() == getQueryView().getDataCells())
			{
				dataCells = null;
			}
		}

		/// <summary>
		/// Returns a string representation of the object. The returned string is only meant for debugging purposes
		/// and should not be interpreted programmatically.
		/// <para>
		/// Created: 22.07.2008.
		/// </para> </summary>
		/// <returns> The result. </returns>
		[LineNumberTable(new byte[] {69, 119, 159, 19})]
		public override string ToString()
		{
			// Structure index 0 is labelled 1 and any other structure is labelled 2, so a member
			// with id 5 and text Sales in the first structure prints Structure 1 member 5:Sales.
			return characteristic == getQueryView().getStructure(0) ? (new java.lang.StringBuilder("Structure 1 member ")).append(memberId).append(":").append(getText()).ToString() : (new java.lang.StringBuilder("Structure 2 member ")).append(memberId).append(":").append(getText()).ToString();
		}

		public virtual QvFormula.FormulaElementType getFormulaElementType()
		{
			return null;
		}

		[LineNumberTable(new byte[] {86, 118, 135})]
		public override string getValue(Presentation presentation, PresentationType presentationType)
		{
			// Only the TEXT presentation is replaced, whatever the presentation type; every other
			// presentation still comes from the base node.
			if (hasCustomText() && presentation == Presentation.TEXT)
			{
				return customText;
			}
			return base.getValue(presentation, presentationType);
		}

		/// <summary>
		/// Sets the custom text for display purposes. If null, the default display value is shown.
		/// </summary>
		/// <param name="newCustomText"> the new text for display </param>
		/// <returns> whether or not the setting of the text changed this instance </returns>
		[LineNumberTable(new byte[] {99, 107, 144, 108, 191, 14, 107, 204, 102, 173, 167, 107, 130})]
		public virtual bool setCustomText(string newCustomText)
		{
			// Checked first so that the cast to QvNodeType below only runs when custom text is
			// supported.
			if (!supportsCustomText())
			{
				throw java.lang.Throwable.__unmap(new java.lang.UnsupportedOperationException("Custom text is not supported for members of this characteristic"));
			}

			QvNodeType qvNodeType = (QvNodeType) nodeType;
			// True only for a real change: an existing text replaced by a different value or by
			// null, or a first non-null text. Setting A again while A is set returns false and
			// raises no event.
			if (hasCustomText() && !java.lang.String.instancehelper_equals(customText, newCustomText) || !hasCustomText() && newCustomText != null)
			{
				if (hasCustomText())
				{
					// The old mapping is removed before the new one is added, so the node type
					// keeps no entry for a text this node no longer shows.
					qvNodeType.removeCustomTextMapping(customText);
				}
				if (newCustomText != null)
				{
					// Maps the new custom text to the base text, not to getText, which would still
					// return the old custom text at this point.
					qvNodeType.addCustomTextMapping(newCustomText, base.getText());
				}
				customText = newCustomText;
				// Listeners on the node type are told of the change only after the field holds the
				// new value.
				qvNodeType.raiseEvent(EventTypes.STATE_CHANGED);
				return true;
			}
			return false;
		}

		// These explicit interface members forward to the base class so that each consumer
		// interface sees the same node state. A few of them cast the base result to the narrower
		// interface type.
		[HideFromJava]
		dramevel.ip.bi.bics.dataaccess.consumer.selector.hierarchy.IHierarchy dramevel.ip.bi.bics.dataaccess.consumer.selector.hierarchy.INode.getHierarchy()
		{
			return base.getHierarchy();
		}

		[HideFromJava]
		dramevel.ip.bi.bics.dataaccess.consumer.selector.ICharacteristic dramevel.ip.bi.bics.dataaccess.consumer.selector.ICharacteristicMember.getCharacteristic()
		{
			return base.getCharacteristic();
		}

		[HideFromJava]
		dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObject dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember.getInfoObject()
		{
			return base.getInfoObject();
		}

		[HideFromJava]
		dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember.retrievePermaObject()
		{
			return base.retrievePermaObject();
		}

		[HideFromJava]
		dramevel.ip.bi.bics.dataaccess.consumer.selector.hierarchy.INode dramevel.ip.bi.bics.dataaccess.consumer.selector.hierarchy.INode.getParent()
		{
			return base.getParent();
		}

		[HideFromJava]
		dramevel.ip.bi.bics.dataaccess.consumer.selector.hierarchy.INodeType dramevel.ip.bi.bics.dataaccess.consumer.selector.hierarchy.INode.getNodeType()
		{
			return base.getNodeType();
		}

		[HideFromJava]
		dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember.getPermaObject()
		{
			return base.getPermaObject();
		}

		[HideFromJava]
		dramevel.ip.bi.bics.dataaccess.consumer.selector.ICharacteristicMember dramevel.ip.bi.bics.dataaccess.consumer.selector.ICharacteristicMember.retrievePermaObject()
		{
			return (dramevel.ip.bi.bics.dataaccess.consumer.selector.ICharacteristicMember) base.retrievePermaObject();
		}

		[HideFromJava]
		dramevel.ip.bi.bics.dataaccess.consumer.selector.IAttributeMember dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember.getAttributeMember(dramevel.ip.bi.bics.dataaccess.consumer.selector.IAttribute attribute)
		{
			return base.getAttributeMember(attribute);
		}

		[HideFromJava]
		dramevel.ip.bi.bics.dataaccess.consumer.selector.ICharacteristicMember dramevel.ip.bi.bics.dataaccess.consumer.selector.ICharacteristicMember.getPermaObject()
		{
			return (dramevel.ip.bi.bics.dataaccess.consumer.selector.ICharacteristicMember) base.getPermaObject();
		}

		[HideFromJava]
		dramevel.ip.bi.bics.dataaccess.consumer.selector.hierarchy.INode dramevel.ip.bi.bics.dataaccess.consumer.selector.ICharacteristicMember.getNode()
		{
			return base.getNode();
		}

		[HideFromJava]
		dramevel.ip.bi.bics.dataaccess.consumer.selector.ISelector dramevel.ip.bi.bics.dataaccess.consumer.selector.IContext.getSelector()
		{
			return base.getSelector();
		}

		[HideFromJava]
		dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristic dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristicMember.getQvCharacteristic()
		{
			return base.getQvCharacteristic();
		}

		[HideFromJava]
		dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristic dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristicMember.getCharacteristic()
		{
			return (IQvCharacteristic) base.getCharacteristic();
		}

		[HideFromJava]
		dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQueryView dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvContext.getQueryView()
		{
			return base.getQueryView();
		}

		// Under the query view context interface, the selector is the query view itself, so the
		// base selector is cast to IQueryView.
		[HideFromJava]
		dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQueryView dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvContext.getSelector()
		{
			return (IQueryView) base.getSelector();
		}
	}

}
