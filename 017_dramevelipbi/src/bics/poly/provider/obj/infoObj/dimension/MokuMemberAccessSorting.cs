/*
 * Sorts a dimension by its members, always in ascending order, using a presentation chosen at
 * construction. The starting presentation is the dimension's default member sorting presentation.
 * It can later be replaced through setSortByMembersPresentation. newPolyMemberSorting turns the
 * settings into a MokuSortingSectionMember, but only while isEnabled holds; otherwise it returns
 * null.
 */
using System;
using System.Runtime.CompilerServices;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.bics.dataaccess.provider.selector;
using dramevel.ip.bi.bics.poly.provider.conn.request.sorting;
using dramevel.ip.bi.bics.poly.provider.type;
using IKVM.Runtime;
using java;
using java.util;
using java.lang;
using IKVM.Attributes;

namespace dramevel.ip.bi.bics.poly.provider.obj.infoObj.dimension
{
	public class MokuMemberAccessSorting : AbstractMokuSortingBase
	{
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 159, 160, 110, 118 })]
		public MokuMemberAccessSorting(IMokuDimension dimension)
			: base(dimension, Sorting.Direction.ASCENDING)
		{
			// The default presentation is mapped to its Presentation form here;
			// newPolyMemberSorting maps it back through MokuPresentationType.of.
			presentation = dimension.getDefaultMemberSortingPresentation().getType().getBicsPresentation();

		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 0, 107, 130 })]
		public virtual MokuSortingSectionMember newPolyMemberSorting()
		{
			// Callers must handle null, which comes back whenever the dimension, direction or
			// presentation is missing.
			if (!this.isEnabled())
			{
				return null;
			}
			return new MokuSortingSectionMember(this.getPolyDirection(), this.getDimension(), this.getDimension().getMokuPresentation(MokuPresentationType.of(this.presentation)));
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 159, 185, 127, 2, 130 })]
		public virtual bool isEnabled()
		{
			// All three must be non-null; setting a null presentation is what turns sorting off.
			return (this.getDimension() != null && this.getDirection() != null && this.presentation != null) ? true : false;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(24)]
		[Signature("()Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/base/constants/Sorting$Type;>;")]
		public override List getTypes()
		{
			return MokuDimensionSupportedFunctionalities.INSTANCE.getMemberSortingSupport();
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(29)]
		public override Sorting.Type getType()
		{
			return Sorting.Type.MEMBERS;
		}
		
		public override Presentation getPresentation()
		{
			return this.presentation;
		}
		
		/// <summary>
		/// The info object is ignored; only the presentation is stored, and it may be null.
		/// </summary>
		public override void setSortByMembersPresentation(IProviderInfoObject infoObject, Presentation presentation)
		{
			this.presentation = presentation;
		}
		
		private Presentation presentation;
	}
}
