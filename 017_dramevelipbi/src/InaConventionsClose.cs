/*
 * Singleton INA convention set named "Close", holding the property names for actions, type and
 * data source.
 */
using System;using IKVM.Attributes;using java.lang.annotation;namespace dramevel.ip.bi.bics.poly.ina.req.impl.factory.convention{public class InaConventionsClose : dramevel.ip.bi.bics.poly.ina.req.impl.factory.convention.AbstractInaConventions {

	/// <summary>
	/// The only instance; the private constructor keeps others from being made, and getInstance
	/// returns this one.
	/// </summary>
	private static readonly InaConventionsClose INSTANCE = new dramevel.ip.bi.bics.poly.ina.req.impl.factory.convention.InaConventionsClose("Close");

	public const string ACTIONS = "Actions";
	/// <summary>
	/// Name of value property 'Type'.
	/// </summary>
	public const string TYPE = "Type";
	/// <summary>
	/// Name of value property 'DataSource'.
	/// </summary>
	public const string DATA_SOURCES = "DataSource";

	[LineNumberTable(new byte[]{159, 154, 103})]
	private InaConventionsClose(string defaultName) : base(defaultName) {
	}

	public static dramevel.ip.bi.bics.poly.ina.req.impl.factory.convention.InaConventionsClose getInstance() {
		return INSTANCE;
	}
}
}
