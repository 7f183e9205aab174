/*
 * Holds two string constants for dimension names; the class has no state or logic.
 */
using System;

namespace dramevel.ip.bi.bics.poly.ina.res.impl.jsonParser.convention
{
	public abstract class InaConventionsDimensions : java.lang.Object
	{
		public const string AXIS_DEFAULT = "AxisDefault";
		public const string REPOSITORY = "Repository";
		public InaConventionsDimensions()
		{
		}
	}
}
