/*
 * Base class for a query view axis that keeps the axis name, the owning query view and a list of
 * drillable objects placed on the axis. The constructor ties that list to the query view's session
 * anchor. getCharacteristics, getInfoObjectsForDrillDown and getDimensions all read this one list.
 * Result alignment is a plain field that defaults to BOTTOM, while whether it is supported is
 * answered by the query view's static capabilities.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using Label = System.Reflection.Emit.Label;

namespace dramevel.ip.bi.bics.poly.provider.qv.axis
{
	
	[global::IKVM.Attributes.Signature("<T::Lcom/sap/ip/bi/bics/poly/provider/qv/IMokuQueryView;S::Lcom/sap/ip/bi/bics/poly/provider/obj/infoObj/drillable/IMokuDrillable;>Ljava/lang/Object;Lcom/sap/ip/bi/bics/poly/provider/qv/axis/IMokuAxis;")]
	[global::IKVM.Attributes.Implements(new string[] { "dramevel.ip.bi.bics.poly.provider.qv.axis.IMokuAxis" })]
	public abstract class AbstractMokuAxis : java.lang.Object, dramevel.ip.bi.bics.poly.provider.qv.axis.IMokuAxis, dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQvAxis, dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.IProviderQvAxisAggregationSupport, dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.IProviderQvAxisResultAlignmentSupport
	{
		private dramevel.ip.bi.bics.dataaccess.@base.constants.Alignment resultAlignment;
		
		[global::IKVM.Attributes.Signature("Lcom/sap/ip/bi/base/application/base/impl/ModifiableList<TS;>;")]
		internal dramevel.ip.bi.@base.application.@base.impl.ModifiableList dimensionsList;
		
		[global::IKVM.Attributes.Signature("TT;")]
		[global::IKVM.Attributes.Modifiers(Modifiers.Private | Modifiers.Final)]
		private IMokuQueryView queryView;
		
		[global::IKVM.Attributes.Modifiers(Modifiers.Private | Modifiers.Final)]
		private dramevel.ip.bi.bics.dataaccess.@base.constants.Axis axisName;
		
		[global::IKVM.Attributes.Signature("()Ljava/util/List<TS;>;")]
		public virtual java.util.List getCharacteristics()
		{
			// Returns the list itself rather than a copy, so changes a caller makes go straight
			// onto the axis.
			return dimensionsList;
		}
		
		[LineNumberTable(new byte[]{159, 165, 232, 58, 139, 235, 69, 103, 119, 103}), MethodImpl(MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Signature("(TT;Lcom/sap/ip/bi/bics/dataaccess/base/constants/Axis;)V")]
		public AbstractMokuAxis(IMokuQueryView queryView, dramevel.ip.bi.bics.dataaccess.@base.constants.Axis axisName)
		{
			resultAlignment = dramevel.ip.bi.bics.dataaccess.@base.constants.Alignment.BOTTOM;
			dimensionsList = new dramevel.ip.bi.@base.application.@base.impl.ModifiableList();
			this.queryView = queryView;
			// queryView must be non-null because it is dereferenced here. It is assigned on the
			// line above so that setup sees the constructor argument.
			dimensionsList.setup(this.queryView.getSessionAnchor(), 0);
			this.axisName = axisName;
		}

		[LineNumberTable(new byte[]{159, 173, 102, 125, 107, 13, 232, 69}), MethodImpl(MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Signature("()Ljava/util/List<Lcom/sap/ip/bi/bics/poly/provider/obj/infoObj/dimension/IMokuDimension;>;")]
		public virtual java.util.List getDimensions()
		{
			// Builds a new list on each call holding only the entries that are IMokuDimension, in
			// list order. Other drillables are skipped, and an axis with none gives an empty list.
			java.util.ArrayList arrayList = new java.util.ArrayList();
            {
				java.util.Iterator iterator = dimensionsList.iterator();
                while (iterator.hasNext())
                {
                    object dim = iterator.next();
                    if (dim is dramevel.ip.bi.bics.poly.provider.obj.infoObj.dimension.IMokuDimension)
                    {
                        arrayList.add((dramevel.ip.bi.bics.poly.provider.obj.infoObj.dimension.IMokuDimension) dim);
                    }
                }
			}
			return arrayList;
		}
		
		public virtual bool supportsAggregation()
		{
			// Aggregation is reported as supported for every axis unless a subclass overrides
			// this.
			return true;
		}
		
		public virtual dramevel.ip.bi.bics.dataaccess.@base.constants.Alignment getResultAlignment()
		{
			return resultAlignment;
		}
		
		public virtual void setResultAlignment(dramevel.ip.bi.bics.dataaccess.@base.constants.Alignment position)
		{
			// Stores the value without checking supportsResultAlignment.
			resultAlignment = position;
		}
		
		public virtual dramevel.ip.bi.bics.dataaccess.@base.constants.Axis getAxisName()
		{
			return axisName;
		}

		[LineNumberTable(62), MethodImpl(MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Signature("()Ljava/util/List<TS;>;")]
		public virtual java.util.List getInfoObjectsForDrillDown()
		{
			// Drill-down offers the same live list that getCharacteristics returns.
			return getCharacteristics();
		}

		[LineNumberTable(72), MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool supportsResultAlignment()
		{
			// Asks the owning query view on every call, so the answer follows that view's
			// capabilities rather than any state on this axis.
			return queryView.getStaticCapabilities().supportsResultAlignment();
		}
	}
}
