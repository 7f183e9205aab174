/*
 * Bundle registrator whose initialize registers nothing; construction only passes the activator to
 * RegistratorBase.
 */
using System;using IKVM.Attributes;using java.lang.annotation;namespace dramevel.ip.bi.bundle.core.km.@base{


public class Registrator : dramevel.ip.bi.@base.bundle.impl.RegistratorBase
{
	[LineNumberTable(16)]
	public Registrator(dramevel.ip.bi.@base.bundle.IActivatorBase activatorBase) : base(activatorBase)
	{
	}

	public override void initialize()
	{
	}
}
}
