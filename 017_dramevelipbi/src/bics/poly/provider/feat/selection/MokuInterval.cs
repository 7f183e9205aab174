/*
 * Represents a BETWEEN range selection on members of an info object whose provider must support
 * interval selections. The constructor fixes the operator to BETWEEN and rejects providers lacking
 * the INTERVAL capability. setOperator then accepts only BETWEEN, so the operator can never
 * change. The explicit interface members forward to __nca583f0c7525cccab64a1d19,
 * __n514ec350f4f0f2832f25ab5e and __n39dcf82789b5465d2b75d667.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using java;
using java.lang;
using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.bics.dataaccess.provider.selector;
using dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members;
using dramevel.ip.bi.bics.poly.provider.obj.infoObj.drillable;

namespace dramevel.ip.bi.bics.poly.provider.feat.selection{

[Implements(new string[]{"dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.IProviderInterval"})]
public class MokuInterval : MokuRange, IProviderInterval
{
	[Modifiers(Modifiers.Public)]
	[LineNumberTable(new byte[] {
		159, 155, 105, 107, 108, 122, 159, 6
	})]
	[MethodImpl(MethodImplOptions.NoInlining)]
	public MokuInterval(IMokuDrillable infoObject) : base(infoObject)
	{
		
		// Set before the capability check, so the operator is already BETWEEN whenever
		// construction succeeds.
		this.@operator = Selection.RangeOperator.BETWEEN;
		// Read only to name the member type in the error message below.
		ValueType valueType = this.infoObject.getMemberValueType();
		if (!this.infoObject.getSelectionStateCapabilities().supports(ProviderSelectionCapabilitiesCapability.INTERVAL))
		{
			throw Throwable.__unmap((System.Exception)new UnsupportedOperationException(new StringBuilder().append("this provider does not support interval selections on members of type ").append(valueType.getName()).ToString()));
		}
	}

	[LineNumberTable(23)]
	[MethodImpl(MethodImplOptions.NoInlining)]
	public override Selection.ComponentType getType()
	{
		return Selection.ComponentType.INTERVAL;
	}

	[Modifiers(Modifiers.Public)]
	[LineNumberTable(new byte[] {
		159, 170, 112, 144
	})]
	[MethodImpl(MethodImplOptions.NoInlining)]
	public override void setOperator(Selection.RangeOperator @operator)
	{
		// A null operator throws NullReferenceException here. BETWEEN passes without assigning
		// anything, since the field already holds it from the constructor.
		if (!@operator.Equals(Selection.RangeOperator.BETWEEN))
		{
			throw Throwable.__unmap((System.Exception)new IllegalArgumentException("only BETWEEN operator is supported for intervals"));
		}
	}

	[HideFromJava]
	IProviderInfoObjectMember IProviderInterval.getLow()
	{
		return __nca583f0c7525cccab64a1d19();
	}

	[HideFromJava]
	IProviderInfoObjectMember IProviderInterval.getHigh()
	{
		return __n514ec350f4f0f2832f25ab5e();
	}

	[HideFromJava]
	IProviderInfoObject IProviderComponent.getInfoObject()
	{
		return __n39dcf82789b5465d2b75d667();
	}
}
}
