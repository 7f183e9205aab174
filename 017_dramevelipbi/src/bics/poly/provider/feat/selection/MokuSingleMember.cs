/*
 * Single-member selection component for one info object, holding one filterable member plus a
 * shift and a descendant (focus) level. set and setShift raise STATE_CHANGED only when the stored
 * value actually changes. validate decides whether the member can be used; getSingleMember and
 * isValid build on it, and newFilter turns the member into an equality filter. newDeepCopy, equals
 * and hashCode all cover the same three fields: member, shift and focus level.
 */
using System;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.bics.dataaccess.provider.selector;
using dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members;
using dramevel.ip.bi.bics.poly.provider.conn.request.filter;
using dramevel.ip.bi.bics.poly.provider.conn.request.filter.@operator;
using dramevel.ip.bi.bics.poly.provider.feat.logging;
using dramevel.ip.bi.bics.poly.provider.obj.infoObj.drillable;
using dramevel.ip.bi.bics.poly.provider.obj.member;
using dramevel.ip.bi.bics.poly.provider.obj.member.dimension.node.literal;
using dramevel.ip.bi.bics.poly.provider.obj.member.literal;
using dramevel.ip.bi.@base.application.message;
using dramevel.ip.bi.bics.dataaccess.@base;
using dramevel.ip.bi.bics.poly.api.types;

namespace dramevel.ip.bi.bics.poly.provider.feat.selection
{
	public class MokuSingleMember : AbstractMokuComponent, IProviderSingleMember
	{
		private IMokuFilterableMember member;
		private int shift = 0;
		private int focusLevel = 0;

		public virtual IMokuFilterableMember get ()
		{
			return this.member;
		}

		public virtual void set ( IProviderInfoObjectMember providerMember )
		{
			validateMember ( providerMember );
			// The cast throws InvalidCastException for a provider member that does not implement
			// IMokuFilterableMember.
			IMokuFilterableMember member = (IMokuFilterableMember) providerMember;

			// This is a reference comparison, so a distinct but equal member object still replaces
			// the stored one and raises the event.
			if ( ( this.member != member ) )
			{
				this.member = member;
				this.raiseEvent ( global::dramevel.ip.bi.bics.dataaccess.@base.constants.EventTypes.STATE_CHANGED );
			}
		}

		public MokuSingleMember ( IMokuDrillable infoObject ) : base ( infoObject )
		{
		}

		private MokuSingleMember ( MokuSingleMember toCopy ) : base ( toCopy.infoObject )
		{
			// The copy shares the same member object rather than copying it.
			this.member = toCopy.member;
			this.shift = toCopy.shift;
			this.focusLevel = toCopy.focusLevel;
		}

		public override bool isExclude ()
		{
			return false;
		}

		public override IMokuFilterableMember getSingleMember ()
		{
			// Validation runs without raising messages, so an invalid member just yields null;
			// isValid relies on this.
			if ( validate ( false ) )
			{
				return get ();
			}
			return null;
		}

		public override bool validate ( bool raiseMessages )
		{
			if ( this.member == null ) return false;

			// A NULL_KEY member is accepted right away and skips the literal-member check below.
			if ( global::dramevel.ip.bi.bics.dataaccess.@base.constants.MemberKeyType.NULL_KEY == member.getKeyType () )
			{
				return true;
			}
			else if ( global::dramevel.ip.bi.bics.dataaccess.@base.constants.MemberKeyType.EMPTY_KEY == member.getKeyType () )
			{
				// An EMPTY_KEY member is only allowed when the info object's values are strings.
				// For example, with a numeric value type it fails, and when raiseMessages is set
				// an error naming the info object is added.
				if ( global::dramevel.ip.bi.@base.application.@base.ValueType.STRING != this.infoObject.getMemberValueType () )
				{
					if ( raiseMessages )
					{
						IMessageProducer messageManager = (IMessageProducer) this.infoObject.getQueryView ().getApplication ().getMessageManager ();

						messageManager.addMessage ( Level.ERROR, ikvm.runtime.Util.getClassFromTypeHandle ( typeof ( MokuMessage ).TypeHandle ), global::dramevel.ip.bi.bics.poly.provider.feat.logging.MokuMessage.EMPTY_MEMBER_INVALID_USAGE.getName (), new object[] { this.infoObject.getName () } );
					}
					return false;
				}
			}

			// Literal members apply their own validation; every other member that got this far is
			// valid.
			if ( this.member is IMokuLiteralMember )
			{
				return ( (IMokuLiteralMember) this.member ).validate ( raiseMessages );
			}

			return true;
		}

		public override IMokuComponent newDeepCopy ()
		{
			return new MokuSingleMember ( this );
		}

		public override dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.ComponentType getType ()
		{
			return dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.ComponentType.SINGLE_MEMBER;
		}

		public override MokuFilterWithPresentation newFilter ( PolyHierarchicalFilteringOption hierarchyOption )
		{

			// Variable members become a VARIABLE selection and all others a VALUE selection. The
			// operator is always EQUAL, and exclude is always false because isExclude returns
			// false.
			PolySelectionType filterType = ( this.member.getType () == global::dramevel.ip.bi.bics.dataaccess.@base.constants.MemberType.VARIABLE_MEMBER ) ? PolySelectionType.VARIABLE : PolySelectionType.VALUE;

			return global::dramevel.ip.bi.bics.poly.provider.conn.request.filter.MokuFilterFactory.INSTANCE.newFilterWithPresentation ( MokuFilterOperator.of ( Selection.RangeOperator.EQUAL ), this.member.getStoredObject (), filterType, null, null, this.isExclude (), this.member.getDefaultSelectionPresentation (), hierarchyOption, this.member.getHierarchy () );
		}

		public override bool isValid ()
		{
			if ( this.getSingleMember () != null ) return true;
			return false;
		}

		public virtual int getShift ()
		{
			return shift;
		}

		public virtual void setShift ( int shift )
		{
			// Like set, this raises STATE_CHANGED only on an actual change, while
			// setDescendantLevel below stores its value without raising any event.
			if ( this.shift != shift )
			{
				this.shift = shift;
				this.raiseEvent ( global::dramevel.ip.bi.bics.dataaccess.@base.constants.EventTypes.STATE_CHANGED );
			}
		}

		public virtual int getDescendantsLevel ()
		{
			return focusLevel;
		}

		public virtual void setDescendantLevel ( int level )
		{
			this.focusLevel = level;
		}

		public override string ToString ()
		{
			java.lang.StringBuilder builder = new java.lang.StringBuilder ();
			builder.append ( "Single Member: " );
			builder.append ( member );
			return builder.ToString ();
		}

		public override bool isSingleMemberSelection ()
		{
			return true;
		}

		/// <summary>
		/// Returns true when other is not a MokuSingleMember, when either side has no valid single
		/// member, or when this member is upgradable but not yet upgraded. It never compares the
		/// two members with each other.
		/// </summary>
		public override bool requiresUpdate ( IMokuComponent other )
		{
			if ( !( other is MokuSingleMember ) ) return true;

			IMokuFilterableMember foreignMember = other.getSingleMember ();

			if ( ( this.member == null ) || ( foreignMember == null ) || ( ( this.member is IMokuUpgradableMember ) && !( (IMokuUpgradableMember) this.member ).wasUpgraded () ) ) return true;
			return false;
		}

		/// <summary>
		/// This hashes the same fields equals compares, so equal components hash alike. With a null
		/// member, focus level 0 and shift 0, the result is ((31·1)·31)·31 = 29791.
		/// </summary>
		public override int hashCode ()
		{
			int prime = 31;
			int result = 1;
			result = ( prime * result ) + focusLevel;
			result = ( prime * result ) + ( ( member == null ) ? 0 : member.GetHashCode () );
			result = ( prime * result ) + shift;
			return result;
		}

		public override bool equals ( Object obj )
		{
			if ( this == obj ) return true;
			if ( obj == null ) return false;
			if ( !( obj is MokuSingleMember ) ) return false;
			MokuSingleMember other = (MokuSingleMember) obj;
			if ( focusLevel != other.focusLevel ) return false;
			if ( member == null )
			{
				if ( other.member != null ) return false;
			}
			else if ( !member.Equals ( other.member ) ) return false;
			if ( shift != other.shift ) return false;
			return true;
		}

		/// <summary>
		/// The explicit interface members forward to the public get and getInfoObject.
		/// </summary>
		IProviderInfoObjectMember IProviderSingleMember.get ()
		{
			return get ();
		}

		IProviderInfoObject IProviderComponent.getInfoObject ()
		{
			return getInfoObject ();
		}
	}
}
