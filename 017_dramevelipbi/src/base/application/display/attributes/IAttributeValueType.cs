/*
 * Gets and sets a ValueType. The type is fully qualified because the imported System namespace
 * also declares a ValueType, so the short name would be ambiguous.
 */
using System;
using System.Runtime.CompilerServices;

using IKVM.Attributes;

using java;

using dramevel.ip.bi.@base.application.@base;

namespace dramevel.ip.bi.@base.application.display.attributes
{
	public interface IAttributeValueType
	{
		dramevel.ip.bi.@base.application.@base.ValueType getValueType();

		void setValueType(dramevel.ip.bi.@base.application.@base.ValueType vt);
	}
}
