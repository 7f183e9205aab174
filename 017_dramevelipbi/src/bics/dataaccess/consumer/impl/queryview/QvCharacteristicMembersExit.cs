/*
 * Query-view member exit for one characteristic. It extends the selector-level
 * CharacteristicMembersExit and keeps the IQvCharacteristicInternal it was built with. Each
 * query-view and selector interface method is an explicit implementation that calls the matching
 * public override and casts the result to the type that interface expects. The perma object is the
 * instance itself, there is no hierarchy node, and the member is never highlighted. The selector
 * and query view are both taken from the stored characteristic.
 */
using dramevel.ip.bi.bics.dataaccess.consumer.impl.selector;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.hierarchy;
using dramevel.ip.bi.bics.dataaccess.provider.selector.optional;
using dramevel.ip.bi.bics.dataaccess.consumer.selector;
using dramevel.ip.bi.bics.dataaccess.consumer.km;
using dramevel.ip.bi.@base.application.rri;
namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview
{

using IQvCharacteristic = dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristic;
using IQvContext = dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvContext;
using IQvInfoObjectMember = dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvInfoObjectMember;
using IQueryView = dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQueryView;
using IProviderInfoObjectMember = dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObjectMember;
using IDocumentsEnabled = dramevel.ip.bi.bics.dataaccess.consumer.km.IDocumentsEnabled;
using IObject = dramevel.ip.bi.@base.application.@base.IObject;
using ISender = dramevel.ip.bi.@base.application.rri.ISender;
using Exception = System.Exception;
using IAttribute = dramevel.ip.bi.bics.dataaccess.consumer.selector.IAttribute;
using IAttributeMember = dramevel.ip.bi.bics.dataaccess.consumer.selector.IAttributeMember;
using ICharacteristic = dramevel.ip.bi.bics.dataaccess.consumer.selector.ICharacteristic;
using ICharacteristicMember = dramevel.ip.bi.bics.dataaccess.consumer.selector.ICharacteristicMember;
using IContext = dramevel.ip.bi.bics.dataaccess.consumer.selector.IContext;
using IInfoObject = dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObject;
using IInfoObjectMember = dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember;
using ISelector = dramevel.ip.bi.bics.dataaccess.consumer.selector.ISelector;
using INode = dramevel.ip.bi.bics.dataaccess.consumer.selector.hierarchy.INode;


public class QvCharacteristicMembersExit : CharacteristicMembersExit, IQvCharacteristicMember
{
	/// <summary>
	/// Kept with its query-view type, so getQueryView, getQvCharacteristic and getCharacteristic
	/// can hand it out without a cast. The same object is also passed to the base constructor.
	/// </summary>
	private IQvCharacteristicInternal m_characteristic;

	public QvCharacteristicMembersExit(IQvCharacteristicInternal characteristic, IProviderMembersExit providerMembersExit) : base(characteristic, providerMembersExit)
	{
		m_characteristic = characteristic;
	}

	public override IAttributeMember getAttributeMember(IAttribute attribute)
	{
		// Narrows the base result to IQvAttributeMember. If the base returns another kind of
		// attribute member, an InvalidCastException is thrown.
		return (IQvAttributeMember) base.getAttributeMember(attribute);
	}

	dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvAttributeMember dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristicMember.getAttributeMember(IAttribute attribute)
	{
		return (dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvAttributeMember) getAttributeMember(attribute);
	}
	/// <summary>
	/// Both retrievePermaObject and getPermaObject return this instance, so every interface view of
	/// the perma object leads back here.
	/// </summary>
	override public IInfoObjectMember retrievePermaObject()
	{
		return this;
	}

	dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristicMember dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristicMember.retrievePermaObject()
	{
		return (dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristicMember) retrievePermaObject();
	}
	/// <summary>
	/// There is no hierarchy node, so the IQvNode and ICharacteristicMember versions that call this
	/// also return null. A null cast does not throw.
	/// </summary>
	override public INode getNode()
	{
		return null;
	}

	dramevel.ip.bi.bics.dataaccess.consumer.queryview.hierarchy.IQvNode dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristicMember.getNode()
	{
		return (dramevel.ip.bi.bics.dataaccess.consumer.queryview.hierarchy.IQvNode) getNode();
	}
	/// <summary>
	/// The info object from the base is required to be an IQvInfoObject, and the cast throws if it
	/// is not.
	/// </summary>
	override public IInfoObject getInfoObject()
	{
		return (IQvInfoObject) base.getInfoObject();
	}

	dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvInfoObject dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvInfoObjectMember.getInfoObject()
	{
		return (dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvInfoObject) getInfoObject();
	}
	override public IInfoObjectMember getPermaObject()
	{
		return this;
	}

	dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristicMember dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristicMember.getPermaObject()
	{
		return (dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristicMember) getPermaObject();
	}
	/// <summary>
	/// The selector comes from the characteristic. The IQvContext version casts it to IQueryView,
	/// so the characteristic's selector must be a query view.
	/// </summary>
	override public ISelector getSelector()
	{
		return m_characteristic.getSelector();
	}

	dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQueryView dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvContext.getSelector()
	{
		return (dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQueryView) getSelector();
	}
	override public ICharacteristic getCharacteristic()
	{
		return m_characteristic;
	}

	dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristic dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristicMember.getCharacteristic()
	{
		return (dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristic) getCharacteristic();
	}
	/// <summary>
	/// Taken straight from the characteristic, not from the base class.
	/// </summary>
	virtual public IQueryView getQueryView()
	{
		return m_characteristic.getQueryView();
	}
	virtual public IQvCharacteristic getQvCharacteristic()
	{
		return m_characteristic;
	}
	/// <summary>
	/// Members of this kind are never reported as highlighted.
	/// </summary>
	virtual public bool isHighlighted()
	{
		return false;
	}

	/// <summary>
	/// These selector-level interface methods route to the public overrides. That keeps each
	/// interface returning the same objects as the query-view versions.
	/// </summary>
	ICharacteristic ICharacteristicMember.getCharacteristic()
	{
		return getCharacteristic();
	}
	INode ICharacteristicMember.getNode()
	{
		return getNode();
	}
	ICharacteristicMember ICharacteristicMember.getPermaObject()
	{
		return (ICharacteristicMember) getPermaObject();
	}
	ICharacteristicMember ICharacteristicMember.retrievePermaObject()
	{
		return (ICharacteristicMember) retrievePermaObject();
	}
	IAttributeMember IInfoObjectMember.getAttributeMember(IAttribute attribute)
	{
		return getAttributeMember(attribute);
	}
	IInfoObject IInfoObjectMember.getInfoObject()
	{
		return getInfoObject();
	}
	IInfoObjectMember IInfoObjectMember.retrievePermaObject()
	{
		return retrievePermaObject();
	}
	IInfoObjectMember IInfoObjectMember.getPermaObject()
	{
		return getPermaObject();
	}
	ISelector IContext.getSelector()
	{
		return getSelector();
	}
}

}
