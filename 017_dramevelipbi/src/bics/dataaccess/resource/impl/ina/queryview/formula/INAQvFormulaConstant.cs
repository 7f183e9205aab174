/*
 * Numeric constant element of a query-view formula. setValue accepts a Double as is or converts an
 * Integer to a Double, raising STATE_CHANGED each time; any other type, including null, is ignored
 * and raises no event. getType always reports NUMBER, and getJSONObject writes the stored number
 * as a nested Constant object tagged with ValueType "Number".
 */
using System;
using System.Runtime.CompilerServices;
using ikvm.@internal;
using java;
using java.lang;
using java.util;
using java.io;
using IKVM.Attributes;
using dramevel.ip.bi.bics.json.api;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.bics.service.connection.ina.impl;

namespace dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.formula
{
	[Implements(new string[] { "dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.formula.IProviderQvFormulaConstant" })]
	public class INAQvFormulaConstant : INAQvFormulaElement, dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.formula.IProviderQvFormulaConstant
	{
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private dramevel.ip.bi.@base.service.session.ISessionAnchor m_application;
		// Stays null until setValue receives a Double or an Integer.
		private java.lang.Double value;
		
		[LineNumberTable(new byte[]
		{
			159, 163, 104, 103
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal INAQvFormulaConstant(dramevel.ip.bi.@base.service.session.ISessionAnchor a)
		{
			m_application = a;
		}
		
		[LineNumberTable(new byte[]
		{
			159, 185, 107, 108, 107, 112, 
			150
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setValue(object value)
		{
			if (value is java.lang.Double)
			{
				this.value = (java.lang.Double)value;
				// Both the Double and the Integer branch raise STATE_CHANGED after updating the
				// value.
				this.raiseEvent(dramevel.ip.bi.bics.dataaccess.@base.constants.EventTypes.STATE_CHANGED);
			}
			else if (value is Integer)
			{
				// Example: an Integer 5 is stored as the Double 5.0, so getValue then returns a
				// Double, not the Integer passed in.
				this.value = java.lang.Double.valueOf(((Integer)value).doubleValue());
				this.raiseEvent(dramevel.ip.bi.bics.dataaccess.@base.constants.EventTypes.STATE_CHANGED);
			}
		}
		
		public override dramevel.ip.bi.@base.service.session.ISessionAnchor getSessionAnchor()
		{
			return m_application;
		}
		
		// Returns null if no Double or Integer has been set yet.
		public virtual object getValue()
		{
			return value;
		}
		
		[LineNumberTable(56)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaElementType getType()
		{
			return dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaElementType.NUMBER;
		}
		
		[LineNumberTable(new byte[]
		{
			11, 102, 102, 119, 113, 109
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override IJsonObject getJSONObject(bool useQualifiedNames)
		{
			// The outer object carries only the Constant key; the number and its type sit in the
			// inner object built next.
			IJsonObject iJsonObject = JsonService.newJsonObject();
			IJsonObject iJsonObject2 = JsonService.newJsonObject();
			// Needs a value set first: doubleValue is called on the stored Double, which is null
			// before a successful setValue.
			iJsonObject2.put("Value", this.value.doubleValue());
			iJsonObject2.put("ValueType", "Number");
			iJsonObject.put("Constant", iJsonObject2);
			return iJsonObject;
		}
	}
}
