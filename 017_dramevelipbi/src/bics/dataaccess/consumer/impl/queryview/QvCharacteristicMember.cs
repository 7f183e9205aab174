/*
 * Query-view flavour of a characteristic member. It wraps a provider member through the
 * CharacteristicMember base and keeps its own typed reference to the owning
 * IQvCharacteristicInternal, which supplies the query view used as both selector and query view.
 * Most members override a base method to return a narrower query-view type, either by casting the
 * base result or by returning the stored field. The explicit interface implementations forward to
 * those overrides, so every interface sees the same answer. The member is its own perma object,
 * has no hierarchy node, and drops its characteristic reference on destroy, after which the
 * query-view getters no longer work.
 */
using java;
using dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview;
using dramevel.ip.bi.bics.dataaccess.consumer.impl.selector;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.hierarchy;
using dramevel.ip.bi.bics.dataaccess.consumer.selector;
using dramevel.ip.bi.bics.dataaccess.consumer.selector.hierarchy;
using dramevel.ip.bi.bics.dataaccess.provider.queryview;
using dramevel.ip.bi.bics.dataaccess.provider.selector;
using IKVM.Attributes;

namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview
{
	public class QvCharacteristicMember : CharacteristicMember, IQvCharacteristicMemberInternal, dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristicMember, dramevel.ip.bi.bics.dataaccess.consumer.selector.ICharacteristicMember, dramevel.ip.bi.@base.application.@base.IObject, dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember, dramevel.ip.bi.bics.dataaccess.consumer.km.IDocumentsEnabled, dramevel.ip.bi.@base.application.rri.ISender, dramevel.ip.bi.bics.dataaccess.consumer.selector.IContext, dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvContext, dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvInfoObjectMember, dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.ICharacteristicMemberBase, dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.IInfoObjectMemberBase, dramevel.ip.bi.@base.application.@base.impl.IDestructible, dramevel.ip.bi.@base.service.xml.IStateDomWriter, IObjectProviderAccess, dramevel.ip.bi.@base.service.session.ISessionBoundObject
	{
		/// <summary>
		/// The same object passed to the base constructor, kept here with its query-view type so
		/// the getters need no cast; destroy sets it to null.
		/// </summary>
		private IQvCharacteristicInternal qvCharacteristic;
		/// <summary>
		/// Constructor for a plain provider characteristic member; createQvCharacteristicMember
		/// calls it after its type check.
		/// </summary>
		protected internal QvCharacteristicMember(IQvCharacteristicInternal characteristic, dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderCharacteristicMember providerMember) : base(characteristic, providerMember)
		{
			this.qvCharacteristic = characteristic;
		}
		/// <summary>
		/// Asks the characteristic for its query view on each call, so a member follows its
		/// characteristic instead of caching the view.
		/// </summary>
		public virtual IQueryViewInternal getQueryView()
		{
			return qvCharacteristic.getQueryViewBase();
		}
		/// <summary>
		/// Always null here, so the IQvCharacteristicMember and ICharacteristicMember forms of
		/// getNode also return null; the cast below succeeds because null casts to any reference
		/// type.
		/// </summary>
		public override dramevel.ip.bi.bics.dataaccess.consumer.selector.hierarchy.INode getNode()
		{
			return null;
		}

		dramevel.ip.bi.bics.dataaccess.consumer.queryview.hierarchy.IQvNode dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristicMember.getNode()
		{
			return (dramevel.ip.bi.bics.dataaccess.consumer.queryview.hierarchy.IQvNode) getNode();
		}
		public virtual IQvCharacteristicInternal getQvCharacteristic()
		{
			return qvCharacteristic;
		}
		/// <summary>
		/// The member is its own perma object: getPermaObject and retrievePermaObject both return
		/// this, and each interface form casts that same instance.
		/// </summary>
		public override dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember getPermaObject()
		{
			return (this);
		}

		dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristicMember dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristicMember.getPermaObject()
		{
			return (dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristicMember) getPermaObject();
		}
		/// <summary>
		/// Narrows the base lookup to IQvAttributeMember; a null result passes the cast, but a base
		/// result of another type throws InvalidCastException.
		/// </summary>
		public override IAttributeMember getAttributeMember(dramevel.ip.bi.bics.dataaccess.consumer.selector.IAttribute attribute)
		{
			return (IQvAttributeMember) base.getAttributeMember(attribute);
		}

		dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvAttributeMember dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristicMember.getAttributeMember(dramevel.ip.bi.bics.dataaccess.consumer.selector.IAttribute attribute)
		{
			return (dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvAttributeMember) getAttributeMember(attribute);
		}
		/// <summary>
		/// Returns the stored field, so after destroy this gives null.
		/// </summary>
		public override ICharacteristic getCharacteristic()
		{
			return qvCharacteristic;
		}
		public override dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember retrievePermaObject()
		{
			return (this);
		}

		dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristicMember dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristicMember.retrievePermaObject()
		{
			return (dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristicMember) retrievePermaObject();
		}
		/// <summary>
		/// Gives the same value as getQueryView; IQvContext.getSelector relies on this when it
		/// casts the result to IQueryView.
		/// </summary>
		public override ISelectorBase getSelector()
		{
			return qvCharacteristic.getQueryViewBase();
		}
		/// <summary>
		/// Narrows the base result the same way getAttributeMember does: null passes, and any other
		/// non-IQvInfoObject type throws on the cast.
		/// </summary>
		public override IInfoObject getInfoObject()
		{
			return (IQvInfoObject) base.getInfoObject();
		}

		dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvInfoObject dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvInfoObjectMember.getInfoObject()
		{
			return (dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvInfoObject) getInfoObject();
		}
		/// <summary>
		/// Public constructor for a member from the query-view provider package; like the other
		/// constructor, it gives the characteristic to both the base and the field.
		/// </summary>
		public QvCharacteristicMember(IQvCharacteristicInternal characteristic, dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQvCharacteristicMember providerMember) : base(characteristic, providerMember)
		{
			this.qvCharacteristic = characteristic;
		}
		/// <summary>
		/// Returns null unless characteristic is non-null and providerMember is an
		/// IProviderCharacteristicMember; a null providerMember fails the is test and also yields
		/// null.
		/// </summary>
		internal static QvCharacteristicMember createQvCharacteristicMember(IQvCharacteristicInternal characteristic, IProviderInfoObjectMember providerMember)
		{
			if ((characteristic != null) && (((object) providerMember) is dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderCharacteristicMember))
			{
				return new QvCharacteristicMember(characteristic, (dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderCharacteristicMember) providerMember);
			}
			return null;
		}
		/// <summary>
		/// Base teardown runs first, while the field is still set; because the field is cleared
		/// afterwards, getQueryView and getSelector throw NullReferenceException if called later.
		/// </summary>
		public override void destroy()
		{
			base.destroy();
			qvCharacteristic = null;
		}
		/// <summary>
		/// Both display-string overloads fix the presentation type to RESULT_SET and delegate to
		/// the overloads that take a presentation type.
		/// </summary>
		public override string getDisplayString()
		{
			return getDisplayString(dramevel.ip.bi.bics.dataaccess.@base.constants.PresentationType.RESULT_SET);
		}
		public override string getDisplayString(bool omitAttributes)
		{
			// The flag goes through an int and back unchanged: false gives 0, and 0 != 0 passes
			// false.
			int a = omitAttributes ? 1 : 0;
			return getDisplayString(dramevel.ip.bi.bics.dataaccess.@base.constants.PresentationType.RESULT_SET, a != 0);
		}
		/// <summary>
		/// Never highlighted in this class.
		/// </summary>
		public virtual bool isHighlighted()
		{
			return false;
		}
		/// <summary>
		/// memberId is inherited; setMemberId overwrites it and decreaseMemberIdCounter lowers it
		/// by one, so a member set to 5 reads 4 after one decrease.
		/// </summary>
		public virtual void setMemberId(int memberId)
		{
			this.memberId = memberId;
		}
		[LineNumberTable(new byte[] { 88, 110 })]
		public virtual void decreaseMemberIdCounter()
		{
			memberId--;
		}
		/// <summary>
		/// Forwards to getPermaObject, so a call through this name also returns this member.
		/// </summary>
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		[Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
		[NameSig("getPermaObject", "()Ldramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember;")]
		public override dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember __nc2b85fe8da57f81c63840122()
		{
			return getPermaObject();
		}
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		[Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
		[NameSig("retrievePermaObject", "()Ldramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember;")]
		public override dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember __n9fd0a8c7a845795706f16514()
		{
			return retrievePermaObject();
		}
		/// <summary>
		/// Forwards to getSelector, returning the characteristic's query view.
		/// </summary>
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		[Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
		[NameSig("getSelector", "()Ldramevel.ip.bi.bics.dataaccess.consumer.selector.ISelector;")]
		public override dramevel.ip.bi.bics.dataaccess.consumer.selector.ISelector __ndb273c5063fb5e91609ed8f4()
		{
			return getSelector();
		}
		/// <summary>
		/// The explicit interface implementations from here to the end only forward to the public
		/// members above, adding a cast where the interface declares a narrower type.
		/// </summary>
		[HideFromJava]
		dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristic dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristicMember.getQvCharacteristic()
		{
			return getQvCharacteristic();
		}
		[HideFromJava]
		dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristic dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristicMember.getCharacteristic()
		{
			return (IQvCharacteristic) getCharacteristic();
		}
		[HideFromJava]
		dramevel.ip.bi.bics.dataaccess.consumer.selector.ICharacteristic dramevel.ip.bi.bics.dataaccess.consumer.selector.ICharacteristicMember.getCharacteristic()
		{
			return getCharacteristic();
		}
		[HideFromJava]
		dramevel.ip.bi.bics.dataaccess.consumer.selector.hierarchy.INode dramevel.ip.bi.bics.dataaccess.consumer.selector.ICharacteristicMember.getNode()
		{
			return getNode();
		}
		[HideFromJava]
		dramevel.ip.bi.bics.dataaccess.consumer.selector.ICharacteristicMember dramevel.ip.bi.bics.dataaccess.consumer.selector.ICharacteristicMember.getPermaObject()
		{
			return (ICharacteristicMember) getPermaObject();
		}
		[HideFromJava]
		dramevel.ip.bi.bics.dataaccess.consumer.selector.ICharacteristicMember dramevel.ip.bi.bics.dataaccess.consumer.selector.ICharacteristicMember.retrievePermaObject()
		{
			return (ICharacteristicMember) retrievePermaObject();
		}
		[HideFromJava]
		dramevel.ip.bi.bics.dataaccess.consumer.selector.IAttributeMember dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember.getAttributeMember(dramevel.ip.bi.bics.dataaccess.consumer.selector.IAttribute attribute)
		{
			return getAttributeMember(attribute);
		}
		[HideFromJava]
		dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObject dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember.getInfoObject()
		{
			return getInfoObject();
		}
		[HideFromJava]
		dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember.retrievePermaObject()
		{
			return retrievePermaObject();
		}
		[HideFromJava]
		dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember.getPermaObject()
		{
			return getPermaObject();
		}
		[HideFromJava]
		dramevel.ip.bi.bics.dataaccess.consumer.selector.ISelector dramevel.ip.bi.bics.dataaccess.consumer.selector.IContext.getSelector()
		{
			return getSelector();
		}
		[HideFromJava]
		IQueryView dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvContext.getQueryView()
		{
			return getQueryView();
		}
		/// <summary>
		/// Casts the selector, which is the query view from getQueryViewBase, to IQueryView.
		/// </summary>
		[HideFromJava]
		IQueryView dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvContext.getSelector()
		{
			return (IQueryView) getSelector();
		}
	}
}
