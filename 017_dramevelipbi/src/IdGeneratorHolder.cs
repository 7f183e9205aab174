/*
 * Base for objects that belong to an IIdGenerator and must implement resetCounters; each instance
 * registers itself with that generator when constructed.
 */
using System;using java.lang.annotation;using IKVM.Attributes;namespace dramevel.ip.bi.@base.idgenerator.@impl{



using IIdGenerator = dramevel.ip.bi.@base.idgenerator.IIdGenerator;
using IIdGeneratorHolder = dramevel.ip.bi.@base.idgenerator.IIdGeneratorHolder;


public abstract class IdGeneratorHolder : java.lang.Object, IIdGeneratorHolder
{
	[Modifiers(Modifiers.Private)] private IIdGenerator idGenerator;

	[LineNumberTable(new byte[]{159, 152, 104, 103, 103})]
	public IdGeneratorHolder(IIdGenerator idGenerator)
	{
	this.idGenerator = idGenerator;
	// Registration runs here, before the subclass constructor body; a null generator fails at this
	// call.
	idGenerator.addHolder(this);
	}

	[HideFromReflection]
	public abstract void resetCounters();

	public virtual IIdGenerator getIdGenerator()
	{
	return idGenerator;
	}
}
}
