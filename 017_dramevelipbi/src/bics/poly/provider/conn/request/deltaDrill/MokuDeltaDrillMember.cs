/*
 * Pairs a filterable member with a presentation for a delta drill request and exposes both through
 * IPolyDeltaDrillMember. The two references are stored once. The drillable and the member id are
 * worked out from the member on each call instead of being stored. Calls to the interface's
 * getDrillable pass through __nddb2325ceddd51a803d69681 to the class's own getDrillable, which
 * returns the narrower IMokuDrillable.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using dramevel.ip.bi.bics.poly.api.query.infoObject;
using dramevel.ip.bi.bics.poly.api.query.infoObject.presentation;
using dramevel.ip.bi.bics.poly.api.request.resultSet.hierarchyDrill;
using dramevel.ip.bi.bics.poly.provider.conn.request.deltaDrill;
using dramevel.ip.bi.bics.poly.provider.obj.infoObj.drillable;
using dramevel.ip.bi.bics.poly.provider.obj.infoObj.presentation;
using dramevel.ip.bi.bics.poly.provider.obj.member;

#pragma warning disable 1591

namespace dramevel.ip.bi.bics.poly.provider.conn.request.deltaDrill
{
	[global::IKVM.Attributes.Implements(new string[]{"dramevel.ip.bi.bics.poly.api.request.resultSet.hierarchyDrill.IPolyDeltaDrillMember"})]
	public class MokuDeltaDrillMember : global::java.lang.Object, global::dramevel.ip.bi.bics.poly.api.request.resultSet.hierarchyDrill.IPolyDeltaDrillMember
	{
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
		private IMokuFilterableMember member;
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
		private IPolyPresentation presentation;

		// Stores both arguments without checks; a null focusMember only fails later, in
		// getDrillable or getMemberId.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 159, 156, 104, 103, 103 })]
		public MokuDeltaDrillMember(global::dramevel.ip.bi.bics.poly.provider.obj.member.IMokuFilterableMember focusMember, global::dramevel.ip.bi.bics.poly.provider.obj.infoObj.presentation.IMokuPresentation defaultSelectionPresentation)
		{
			member = focusMember;
			presentation = defaultSelectionPresentation;
		}

		// Reads the drillable from the member each time, so it reflects the member's current info
		// object.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(35)]
		public virtual IMokuDrillable getDrillable()
		{
			return member.getPolyInfoObject();
		}

		public virtual IMokuFilterableMember getMember()
		{
			return member;
		}

		// The id is the string form of the member's stored object; a null stored object throws
		// here.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(25)]
		public virtual string getMemberId()
		{
			return member.getStoredObject().ToString();
		}

		public virtual IPolyPresentation getPresentation()
		{
			return presentation;
		}

		// Returns the same object as getDrillable, typed as IPolyDrillable.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.NameSig("getDrillable", "()Ldramevel.ip.bi.bics.poly.api.query.infoObject.IPolyDrillable;")]
		[global::IKVM.Attributes.LineNumberTable(1)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Bridge | global::IKVM.Attributes.Modifiers.Synthetic)]
		public virtual IPolyDrillable __nddb2325ceddd51a803d69681()
		{
			return getDrillable();
		}

		// Explicit interface implementation that routes interface callers through the method
		// above.
		[global::IKVM.Attributes.HideFromJava]
		IPolyDrillable IPolyDeltaDrillMember.getDrillable()
		{
			return __nddb2325ceddd51a803d69681();
		}
	}
}
